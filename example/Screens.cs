using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The build list, and each screen built in code with just the objects that its scripts look up
/// or are given, with placeholder sprites. No Unity scene file is read.
/// </summary>
public static partial class Screens
{
    public static void Register()
    {
        SceneManager.buildList.Clear();
        SceneManager.buildList.Add(("MainMenu", MainMenu));
        SceneManager.buildList.Add(("StageSelection", StageSelection));
        SceneManager.buildList.Add(("Level1", Level1));
        SceneManager.buildList.Add(("Level2", Level2));
        SceneManager.buildList.Add(("Level3", Level3));
        SceneManager.buildList.Add(("Level4", Level4));
        SceneManager.buildList.Add(("StageSelection", StageSelection));
        SceneManager.buildList.Add(("LoadingScene", () => new GameObject("LoadingScene").AddComponent<LoadingScene>()));
    }

    static void MainMenu()
    {
        var menu = new GameObject("MainMenu");
        menu.AddComponent<MainMenu>().Eyes = Sprite("Eyes", 0f, 1f);
        Sprite("plate", -1.4f, -5f);
        if (GameObject.Find("BGS") == null) Object.DontDestroyOnLoad(new GameObject("BGS").AddComponent<AudioSource>());
        Button("Play", 0f, -1f, menu, "Next");
        Button("Rate", -2f, -2f, menu, "R");
        Button("More", 2f, -2f, menu, "M");
    }

    static void StageSelection()
    {
        var stages = new GameObject("StageSelection");
        var script = stages.AddComponent<SelectionScript>();
        var strip = script.moveparent = Empty("moveparent");
        Button("stage1", 0f, 0f, stages, "SelectBtn", 1, strip);
        script.Frames = Enumerable.Range(1, 3).Select(i => Button("frame" + i, 10f * i, 0f, stages, "SelectBtn", i + 1, strip, on: false).gameObject).ToArray();
        for (int i = 1; i < 4; i++) Sprite("Black" + i, 10f * i, 0f, strip);
        script.Activeness = Enumerable.Range(0, 4).Select(i => Sprite("Activeness" + i, i - 1.5f, -3f, active: i == 0)).ToArray();
        Button("ArrowL", -5f, 0f, stages, "RR", 1);
        Button("ArrowR", 5f, 0f, stages, "RR", 2);
    }

    // ---- helpers ----

    static GameObject Empty(string name, GameObject parent = null, float x = 0f, float y = 0f, bool active = true)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(x, y);
        go.SetActive(active);
        return go;
    }

    /// <summary>A placeholder sprite at (x, y) under its parent.</summary>
    static GameObject Sprite(string name, float x, float y, GameObject parent = null, float scale = 1f, float alpha = 1f, bool active = true)
    {
        var go = Empty(name, parent, x, y, active);
        go.transform.localScale = new Vector3(scale, scale, 1f);
        var renderer = go.AddComponent<SpriteRenderer>();
        renderer.sprite = new Sprite(name);
        renderer.color = new Color(1f, 1f, 1f, alpha);
        return go;
    }

    /// <summary>A button that sends method to target's scripts, with arg where one is given.</summary>
    static tk2dButton Button(string name, float x, float y, GameObject target, string method, object arg = null, GameObject parent = null, bool on = true, float scale = 1f)
    {
        var button = Sprite(name, x, y, parent, scale).AddComponent<tk2dButton>();
        button.targetObject = target;
        button.TouchDown = method;
        button.argument = arg;
        button.hasArgument = arg != null;
        button.enabled = on;
        return button;
    }

    /// <summary>A particle system, with a sound where the scripts play one.</summary>
    static GameObject Fx(string name, bool sound = true, GameObject parent = null)
    {
        var go = Empty(name, parent);
        go.AddComponent<ParticleSystem>();
        if (sound) go.AddComponent<AudioSource>();
        return go;
    }

    static GameObject Sound(string name)
    {
        var go = Empty(name);
        go.AddComponent<AudioSource>();
        return go;
    }

    static Sprite[] Sprites(string prefix, int count) => Enumerable.Range(0, count).Select(i => new Sprite(prefix + "_" + i)).ToArray();

    /// <summary>An on/off pair: the first shown, the second hidden until the step runs.</summary>
    static GameObject[] Pair(string name, GameObject parent, float x, float y)
        => new[] { Sprite(name + "0", x, y, parent), Sprite(name + "1", x, y, parent, active: false) };

    /// <summary>A layer that a clip plays on: hidden, its Animator and jelly off until a step starts them.</summary>
    static GameObject Clip(string name, string clipEvent, GameObject parent = null, float length = 2f)
    {
        var go = Sprite(name, 0f, 0f, parent, alpha: 0f);
        var animator = go.AddComponent<Animator>();
        animator.clipLength = length;
        animator.clipEvent = clipEvent;
        animator.enabled = false;
        go.AddComponent<_2dxFX_Jelly>().enabled = false;
        go.AddComponent<StopAni>();
        return go;
    }

    /// <summary>The clock bar, the clock, the level's Timer and the win and lose screens.</summary>
    static void ClockAndResults(GameObject level, int number, int seconds, float clockX, bool retry = true, bool timerOn = true)
    {
        Sprite("2", -2f, 3.5f).transform.localScale = new Vector3(0f, 1f, 1f);
        Sprite("clock", -clockX, 3.5f);
        var timer = Empty("Timer").AddComponent<Timer>();
        timer.timeLeft = seconds;
        timer.enabled = timerOn;
        Button("next1", 8f, -2.5f, level, "NEXT");
        foreach (var name in new[] { "Black", "Win", "Loose", "Number" + number, "Active1", "Active2", "Active3" }) Sprite(name, 0f, 0.5f, scale: 0f);
        if (retry) Button("Reply", 0f, -2f, level, "Re", scale: 0f);
        else Sprite("Reply", 0f, -2f, scale: 0f);
    }
}
