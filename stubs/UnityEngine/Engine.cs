// Stand-in for the Unity engine: the engine's part in running the scripts. Scenes are builders
// registered by name; one Step is one frame with the keys that went down in it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static string pendingScene;

        static readonly List<Routine> routines = new List<Routine>();
        static float now;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float wake;
        }

        public static string ActiveScene { get; private set; }

        /// <summary>
        /// The active scene's objects, in the order they were made.
        /// </summary>
        public static IReadOnlyList<GameObject> Objects
        {
            get { return objects; }
        }

        /// <summary>
        /// Drops the old scene's objects and builds the scene registered under name.
        /// </summary>
        public static void LoadScene(string name)
        {
            objects.Clear();
            behaviours.Clear();
            routines.Clear();
            ActiveScene = name;
            Scenes[name]();
        }

        /// <summary>
        /// One frame: Start for newly active scripts, FixedUpdate, Update, due coroutines, then a
        /// scene load asked for during the frame. Scripts on inactive objects get no calls.
        /// </summary>
        public static void Step(params KeyCode[] down)
        {
            keys.UnionWith(down);
            now += Time.deltaTime;
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (!behaviour.started && behaviour.gameObject.activeInHierarchy)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            Call("FixedUpdate");
            Call("Update");
            foreach (Routine routine in routines.ToArray())
            {
                if (routine.wake <= now && routine.owner.gameObject.activeInHierarchy)
                {
                    Resume(routine);
                }
            }
            keys.Clear();
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                LoadScene(name);
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Resume(routine);
        }

        static void Resume(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            WaitForSeconds wait = routine.body.Current as WaitForSeconds;
            routine.wake = now + (wait == null ? Time.deltaTime : wait.seconds);
        }

        static void Call(string method)
        {
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (behaviour.started && behaviour.gameObject.activeInHierarchy)
                {
                    Call(behaviour, method);
                }
            }
        }

        static void Call(MonoBehaviour behaviour, string method)
        {
            MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info != null)
            {
                info.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }
    }
}
