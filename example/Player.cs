/*
 * Reads text commands, one per line, and turns each into engine calls. "press" touches a button
 * for one frame and releases it, and "drag" touches a tool, moves the touch to a target and holds
 * it for a given number of frames. "key" holds a key for one frame, "wait" runs the frames that
 * cover a number of seconds, and "show" prints an object's state and components. The constructor
 * resets the engine, registers the build list and loads screen 0 before any command runs. A
 * command whose object or point is not found prints why and runs no frame.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the Unity player's part: loads the screens of the build list, runs the frames and hands
/// the typed touches, keys and waits to the game's scripts.
/// </summary>
public class Player
{
    readonly TextWriter output;

    /// <summary>Starts at screen 0 with a fresh engine; saved progress is read from the prefs file.</summary>
    public Player(TextWriter output)
    {
        this.output = output;
        // Out is set before Reset and Load so that everything the engine and the stubs print goes
        // to this same writer. Register must come before Load(0), because loading looks screens up
        // in the build list.
        Engine.Out = output;
        Engine.Reset();
        Screens.Register();
        Engine.Load(0);
    }

    public static void Main(string[] args)
    {
        var player = new Player(Console.Out);
        string line;
        while ((line = Console.ReadLine()) != null) player.Do(line);
    }

    public void Do(string line)
    {
        // RemoveEmptyEntries means repeated spaces don't produce empty words, and a blank line is
        // ignored without any message.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        switch (words[0])
        {
            // The frame after Touch lets scripts see the touch go down, and the frame after
            // Release lets them see it come up.
            case "press" when words.Length == 2:
                if (!Touchable(words[1], out var button)) return;
                Engine.Touch(button);
                Engine.Frame();
                Engine.Release();
                Engine.Frame();
                return;
            // The guard falls through to "Unknown command" when the frame count is not an integer.
            // "drag Powder Bowl 30" runs 32 frames: one on touch, 30 with the touch at Bowl's
            // position, and one after release. A count of zero or less only skips the middle
            // frames.
            case "drag" when words.Length == 4 && int.TryParse(words[3], out var frames):
                if (!Touchable(words[1], out var tool) || !Spot(words[2], out var target)) return;
                Engine.Touch(tool);
                Engine.Frame();
                Engine.MoveTouch(target);
                for (int i = 0; i < frames; i++) Engine.Frame();
                Engine.Release();
                Engine.Frame();
                return;
            // Enum.TryParse is case-sensitive here and also accepts a numeric value as a key.
            case "key" when words.Length == 2 && Enum.TryParse<KeyCode>(words[1], out var key):
                Engine.HoldKey(key);
                Engine.Frame();
                return;
            case "wait" when words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds):
                // The frame count is seconds divided by the frame length, rounded by Math.Round
                // (halves go to the even number). A zero or negative result runs no frame.
                for (int i = (int)Math.Round(seconds / Time.frame); i > 0; i--) Engine.Frame();
                return;
            case "show" when words.Length == 2:
                var go = Engine.FindAny(words[1]);
                output.WriteLine(go == null ? "No object named " + words[1] : Describe(go));
                return;
        }
        output.WriteLine("Unknown command: " + line.Trim());
    }

    bool Touchable(string name, out GameObject go)
    {
        go = Engine.FindAny(name);
        if (go == null) output.WriteLine("No object named " + name);
        else if (!Engine.CanTouch(go)) output.WriteLine(name + " cannot be touched");
        else return true;
        return false;
    }

    /// <summary>An object's position, or a point written x,y.</summary>
    bool Spot(string text, out Vector3 spot)
    {
        // A point written as "x,y" is tried first with the invariant culture, so it always uses a
        // decimal point and its z is 0. On a miss, spot stays at the zero vector and false is
        // returned.
        var parts = text.Split(',');
        if (parts.Length == 2 && float.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var x)
            && float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var y))
        {
            spot = new Vector3(x, y);
            return true;
        }
        var go = Engine.FindAny(text);
        spot = go?.transform.position ?? default;
        if (go == null) output.WriteLine("No object named " + text);
        return go != null;
    }

    static string Describe(GameObject go)
    {
        var t = go.transform;
        var r = go.GetComponent<SpriteRenderer>();
        var text = FormattableString.Invariant(
            $"{go.name}: {(go.activeInHierarchy ? "active" : "inactive")}, position {t.position}, scale {t.localScale}, rotation {N(t.eulerAngles.z)}");
        if (r != null) text += FormattableString.Invariant($", alpha {N(r.color.a)}, sprite {r.sprite?.name ?? "none"}");
        // Every other component is appended after "; ", in the order GetComponents returns them.
        var parts = go.GetComponents<Component>().Where(c => !(c is Transform) && !(c is SpriteRenderer)).Select(Part).ToList();
        return parts.Count == 0 ? text : text + "; " + string.Join(", ", parts);
    }

    /// <summary>Two decimals at most, and no negative zero.</summary>
    static double N(float value) => Math.Round(value, 2) + 0.0;

    /// <summary>
    /// A switch takes the first pattern that matches, so the specific cases must stay ahead of the
    /// general Behaviour case.
    /// </summary>
    static string Part(Component c)
    {
        string state;
        switch (c)
        {
            case AudioSource a:
                state = FormattableString.Invariant($"{(a.isPlaying ? "playing" : "stopped")} {N(a.time)}s volume {N(a.volume)}");
                break;
            case ParticleSystem p:
                state = p.isPlaying ? "playing" : "stopped";
                break;
            case BoxCollider b:
                state = b.enabled ? "on" : "off";
                break;
            case ScrollRect s:
                state = FormattableString.Invariant($"{N(s.horizontalNormalizedPosition)}, {N(s.verticalNormalizedPosition)}");
                break;
            case tk2dButton b:
                state = (b.enabled ? "on" : "off") + " -> " + b.TouchDown + (b.hasArgument ? "(" + b.argument + ")" : "");
                break;
            case Behaviour b:
                state = b.enabled ? "on" : "off";
                break;
            default:
                state = "";
                break;
        }
        // Trim drops the trailing space when the state is empty, as in the default case.
        return (c.GetType().Name + " " + state).Trim();
    }
}
