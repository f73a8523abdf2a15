// Stands in for the Unity engine (UnityEngine.dll): the player loop, time, screen, input and the
// application's calls. The host makes the objects, sets the screen and input, and calls Frame().
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        /// <summary>The scene's objects, in the order they were made.</summary>
        public static readonly List<GameObject> objects = new List<GameObject>();
        /// <summary>Seconds a frame.</summary>
        public static float step = 0.02f;
        /// <summary>Where the host's pointer is pressed this frame, in screen pixels from the top left.</summary>
        public static Vector2? press;

        /// <summary>One frame: Start where due, FixedUpdate, Update, coroutines, OnGUI, then a level load asked for.</summary>
        public static void Frame()
        {
            Time.deltaTime = step * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (var behaviour in Behaviours(false))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            if (Time.timeScale != 0)
                foreach (var behaviour in Behaviours(true))
                    Call(behaviour, "FixedUpdate");
            foreach (var behaviour in Behaviours(true))
                Call(behaviour, "Update");
            foreach (var behaviour in Behaviours(true))
                behaviour.Resume();
            GUI.drawn.Clear();
            foreach (var behaviour in Behaviours(true))
            {
                GUI.Begin();
                Call(behaviour, "OnGUI");
            }
            press = null;
            Input.touches = new Touch[0];
            if (Application.level != null)
                objects.RemoveAll(o => !o.kept);
            Application.level = null;
        }

        static IEnumerable<MonoBehaviour> Behaviours(bool started)
        {
            foreach (var o in objects.ToArray())
                foreach (var component in o.components.ToArray())
                    if (o.active && component is MonoBehaviour behaviour && behaviour.enabled && behaviour.started == started)
                        yield return behaviour;
        }

        internal static void Call(Component component, string method, params object[] args)
        {
            component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, args);
        }
    }

    public static class Time
    {
        public static float time, deltaTime, timeScale = 1;
    }

    public static class Screen
    {
        public static int width = 800, height = 480;
    }

    public enum TouchPhase { Moved }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 deltaPosition;
    }

    public static class Input
    {
        /// <summary>This frame's touches, set by the host.</summary>
        public static Touch[] touches = new Touch[0];

        public static int touchCount => touches.Length;

        public static Touch GetTouch(int index) => touches[index];
    }

    public static class Application
    {
        internal static string level;

        public static void LoadLevel(int index) { LoadLevel(index.ToString()); }

        /// <summary>The scene's objects go at the end of the frame, but those kept by DontDestroyOnLoad.</summary>
        public static void LoadLevel(string name)
        {
            level = name;
            Console.WriteLine("LoadLevel " + name);
        }

        public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.GetValueOrDefault(key);

        public static void SetInt(string key, int value) { ints[key] = value; }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);
    }
}
