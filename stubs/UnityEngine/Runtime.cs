// Stand-in for Unity's engine (UnityEngine), not Unity itself: time, screen, input, the application
// and saved preferences. The host (Host.cs) runs the frames and gives the input.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Holds static engine state that the host sets and scripts read: frame time, input, platform,
    /// the level to load and in-memory preferences.
    /// </summary>
    public static class Time
    {
        /// <summary>The frame's time times timeScale.</summary>
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed here; Unity reports the real screen size.
        /// </summary>
        public static int width => 1280;
        public static int height => 720;
    }

    public enum KeyCode { Space, E, Q }

    public static class Input
    {
        internal static bool held, heldBefore;
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysBefore = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; internal set; }
        public static Vector3 acceleration { get; internal set; }

        /// <summary>
        /// Only button 0 is tracked.
        /// </summary>
        public static bool GetMouseButton(int button) => button == 0 && held;
        public static bool GetMouseButtonDown(int button) => button == 0 && held && !heldBefore;
        public static bool GetMouseButtonUp(int button) => button == 0 && !held && heldBefore;
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;
        public static bool GetKey(KeyCode key) => keys.Contains(key);
        public static bool GetKeyDown(KeyCode key) => keys.Contains(key) && !keysBefore.Contains(key);
    }

    public enum RuntimePlatform { LinuxPlayer, Android }

    public static class Application
    {
        internal static string levelToLoad;

        public static string loadedLevelName { get; internal set; } = "";
        public static RuntimePlatform platform { get; internal set; }

        /// <summary>Loads the scene at the end of the frame.</summary>
        public static void LoadLevel(string name) => levelToLoad = name;

        /// <summary>
        /// Only prints; Unity closes the player.
        /// </summary>
        public static void Quit() => Console.WriteLine("Application.Quit: the application quits");

        public static void OpenURL(string url) => Console.WriteLine("Application.OpenURL: " + url);
    }

    /// <summary>Saved values, kept in memory.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) => values.TryGetValue(key, out object value) ? (int)value : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static string GetString(string key) => values.TryGetValue(key, out object value) ? (string)value : "";
        public static void SetString(string key, string value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }
}
