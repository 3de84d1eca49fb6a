using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>One run of the Player, with its own saved-progress file, and what it printed.</summary>
sealed class Session
{
    readonly StringWriter output = new StringWriter();
    readonly string prefs;
    readonly Player player;

    public Session(string prefsFile = null)
    {
        prefs = prefsFile ?? Path.Combine(Path.GetTempPath(), "slime-" + Guid.NewGuid() + ".txt");
        PlayerPrefs.path = prefs;
        player = new Player(output);
    }

    /// <summary>A new Player on the same saved progress, as after a restart.</summary>
    public Session Restart() => new Session(prefs);

    /// <summary>Runs the commands, one a line, and returns what they printed.</summary>
    public string Do(params string[] commands)
    {
        int from = output.GetStringBuilder().Length;
        foreach (var block in commands)
            foreach (var line in block.Split('\n'))
                player.Do(line);
        return output.ToString().Substring(from);
    }

    public string Show(string name) => Do("show " + name);

    /// <summary>From the main menu through the stage selection and the loading screen into a level.</summary>
    public Session Enter(int stage)
    {
        if (stage > 1) PlayerPrefs.SetInt("Val" + (stage - 1), 1);
        Do("press Play", "press " + (stage == 1 ? "stage1" : "frame" + (stage - 1)), "wait 0.1");
        return this;
    }

    /// <summary>Each object is shown at full scale.</summary>
    public void Shown(params string[] names)
    {
        foreach (var name in names) Assert.Contains("scale (1, 1)", Show(name));
    }

    /// <summary>Each object has been destroyed.</summary>
    public void Gone(params string[] names)
    {
        foreach (var name in names) Assert.Contains("No object named " + name, Show(name));
    }

    public static string Repeat(int count, Func<int, string> line)
    {
        var lines = new string[count];
        for (int i = 0; i < count; i++) lines[i] = line(i + 1);
        return string.Join("\n", lines);
    }
}
