// Stand-in for the Unity player's host services the game calls: Application, PlayerPrefs, Input,
// Cursor, Time, Debug, WaitForSeconds and the build list in UnityEngine.SceneManagement.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Application
    {
        public static int loadedLevel => SceneManagement.SceneManager.loadedIndex;
        public static void LoadLevel(int index) => SceneManagement.SceneManager.LoadScene(index);
        public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
        /// <summary>Prints the address; nothing is opened.</summary>
        public static void OpenURL(string url) => Engine.Out.WriteLine("Open URL: " + url);
    }

    /// <summary>Kept in a small key=value file so progress outlives a restart.</summary>
    public static class PlayerPrefs
    {
        public static string path = "playerprefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values()
        {
            if (values == null)
            {
                values = new Dictionary<string, int>();
                if (File.Exists(path))
                    foreach (var line in File.ReadAllLines(path))
                    {
                        var parts = line.Split('=');
                        if (parts.Length == 2 && int.TryParse(parts[1], out var v)) values[parts[0]] = v;
                    }
            }
            return values;
        }

        public static int GetInt(string key) => Values().TryGetValue(key, out var v) ? v : 0;

        public static void SetInt(string key, int value)
        {
            Values()[key] = value;
            // The whole file is rewritten on every SetInt, unlike Unity, which writes prefs to
            // disk on quit or on Save.
            File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value));
        }

        internal static void Reload() => values = null;
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static Vector3 mousePosition => Engine.pointer;
        public static bool GetKey(KeyCode key) => Engine.keyHeld == key;
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    public static class Time
    {
        public const float frame = 1f / 60f;
        public static float timeScale { get; set; } = 1f;
        /// <summary>
        /// deltaTime is always a sixtieth of a second times timeScale here, unlike Unity, where it
        /// is the measured length of the last frame.
        /// </summary>
        public static float deltaTime => frame * timeScale;
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Out.WriteLine(message);
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>The build list of screens: the Player adds each screen's name and builder.</summary>
    public static class SceneManager
    {
        public static readonly List<(string name, Action build)> buildList = new List<(string, Action)>();
        internal static int loadedIndex;
        internal static int? pending;

        /// <summary>The load happens at the end of the frame.</summary>
        public static void LoadScene(int index) => pending = index;
        public static void LoadScene(string name) => pending = buildList.FindIndex(s => s.name == name);

        internal static void LoadNow(int index)
        {
            pending = null;
            if (index < 0 || index >= buildList.Count)
            {
                Debug.Log("Scene " + index + " couldn't be loaded because it is not in the build list");
                return;
            }
            foreach (var go in Engine.objects.Where(g => !Engine.Kept(g)).ToList()) Engine.Remove(go);
            loadedIndex = index;
            Engine.Out.WriteLine("Loaded screen " + index + " (" + buildList[index].name + ")");
            buildList[index].build();
        }
    }
}
