// A plain stand-in for the Unity engine, which these machines lack: the scene, the frame and the
// input that the start feeds in.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    // The host's side: the start registers the scenes under their level index and runs the frames.
    public static class Engine
    {
        public static readonly List<Action> scenes = new();
        public static readonly List<GameObject> objects = new();
        public static int level;
        public static bool quit;
        internal static readonly List<GameObject> doomed = new();
        internal static int? pending;

        internal static IEnumerable<T> Components<T>() => objects.ToList().SelectMany(g => g.components.OfType<T>());

        static void Each(string message)
        {
            foreach (var script in Components<MonoBehaviour>()) script.Send(message);
        }

        public static void Load(int index)
        {
            objects.Clear();
            Physics.touching.Clear();
            level = index;
            scenes[index]();
            Each("Awake");
        }

        public static void Frame()
        {
            foreach (var script in Components<MonoBehaviour>().Where(s => !s.started).ToList())
            {
                script.started = true;
                script.Send("Start");
            }
            Each("FixedUpdate");
            Physics.Simulate();
            Each("Update");
            Each("LateUpdate");
            GUI.drawn.Clear();
            Each("OnGUI");
            foreach (var g in doomed)
            {
                g.destroyed = true;
                objects.Remove(g);
            }
            doomed.Clear();
            Time.time += Time.deltaTime;
            Input.heldBefore.Clear();
            Input.heldBefore.UnionWith(Input.held);
            if (pending is int next)
            {
                pending = null;
                Load(next);
                Each("OnLevelWasLoaded");
            }
        }
    }

    public static class Time
    {
        public static float time;
        public static float deltaTime => 0.02f;
    }

    public static class Application
    {
        public static void LoadLevel(int index) => Engine.pending = index;
        public static void Quit() => Engine.quit = true;
    }

    public static class Input
    {
        // Key names as the scripts read them, and "mouse0" for the left button.
        public static readonly HashSet<string> held = new();
        internal static readonly HashSet<string> heldBefore = new();
        public static Vector3 mousePosition;

        public static bool GetKey(string name) => held.Contains(name);
        public static bool GetMouseButton(int button) => held.Contains("mouse" + button);
        // Only in the frame where the button goes down.
        public static bool GetMouseButtonDown(int button) => GetMouseButton(button) && !heldBefore.Contains("mouse" + button);
    }

    public static class Screen
    {
        public static int width = 800;
        public static int height = 600;
        public static bool showCursor;
    }
}
