// A stand-in for the Unity engine's static services: saved prefs, time, the application, input
// and the log. What reaches the player outside a scene is written to standard output.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// The engine's store of saved ints, kept in memory.
    /// </summary>
    public static class PlayerPrefs
    {
        public static readonly SortedDictionary<string, int> saved = new SortedDictionary<string, int>();

        public static int GetInt(string key)
        {
            return saved.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            saved[key] = value;
        }

        public static void DeleteAll()
        {
            saved.Clear();
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    public static class Application
    {
        // Set by Quit, read by the host.
        public static bool quitRequested;

        public static void OpenURL(string url)
        {
            Console.WriteLine("open URL: " + url);
        }

        public static void Quit()
        {
            quitRequested = true;
            Console.WriteLine("application quit");
        }
    }

    public enum KeyCode
    {
        Q = 113
    }

    public static class Input
    {
        // The keys the host holds down for the current frame.
        public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
