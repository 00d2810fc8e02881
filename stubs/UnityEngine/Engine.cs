// Stand-in for the Unity engine's scene and player loop: Object, GameObject, Transform, Component,
// MonoBehaviour (coroutines and Invoke), Time, Input, Debug and UnityException, plus PlayerLoop, the
// part of the engine that runs frames. Only the members that the project's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace UnityEngine
{
    public class UnityException : Exception
    {
        public UnityException(string message) : base(message) { }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Time
    {
        static readonly Stopwatch clock = Stopwatch.StartNew();

        public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }
    }

    public enum KeyCode { A = 97, C = 99, K = 107, R = 114, S = 115 }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) { return PlayerLoop.pressed.Contains(key); }
    }

    public class Object
    {
        public virtual string name { get; set; }

        public static void Destroy(Object obj)
        {
            if (obj is GameObject go) PlayerLoop.scene.Remove(go);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion localRotation = Quaternion.identity;

        public Vector3 up { get { return localRotation * Vector3.up; } }
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            PlayerLoop.scene.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }

        public static GameObject Find(string name)
        {
            return PlayerLoop.scene.Find(go => go.name == name);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)components.Find(c => c is T);
        }

        public Component GetComponent(string type)
        {
            return components.Find(c => c.GetType().Name == type);
        }

        internal IEnumerable<Component> Components() { return components.ToArray(); }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    }

    public class Coroutine
    {
        internal IEnumerator routine;
        internal int frame;
        internal float resumeAt;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /** Runs the routine at once up to its first yield; the player loop resumes it on later frames. */
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine { routine = routine };
            if (PlayerLoop.Step(coroutine)) PlayerLoop.coroutines.Add(coroutine);
            return coroutine;
        }

        /** Calls the named method after time seconds, after the Updates of a later frame. */
        public void Invoke(string methodName, float time)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            PlayerLoop.invokes.Add(new Coroutine { routine = Call(method), frame = PlayerLoop.frameCount, resumeAt = Time.realtimeSinceStartup + time });
        }

        IEnumerator Call(MethodInfo method)
        {
            method.Invoke(this, null);
            yield break;
        }
    }

    /**
     * Runs frames as Unity does: each MonoBehaviour's Start once before its first Update, Update
     * every frame, then the coroutines and Invokes that are due, none in the frame that scheduled
     * it. A key pressed for a frame is seen by Input.GetKeyDown in that frame only.
     */
    public static class PlayerLoop
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Coroutine> invokes = new List<Coroutine>();
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        internal static int frameCount;

        /** True while a coroutine runs. */
        public static bool Running { get { return coroutines.Count > 0; } }

        /** True while a coroutine or an Invoke waits. */
        public static bool Pending { get { return Running || invokes.Count > 0; } }

        /** Empties the scene and drops what waits. */
        public static void Reset()
        {
            scene.Clear();
            coroutines.Clear();
            invokes.Clear();
            pressed.Clear();
        }

        /** Runs one frame, with the given keys held down for it. */
        public static void Frame(params KeyCode[] keys)
        {
            frameCount++;
            pressed.UnionWith(keys);
            foreach (GameObject go in scene.ToArray())
            {
                foreach (Component c in go.Components())
                {
                    if (c is MonoBehaviour mb)
                    {
                        if (!mb.started)
                        {
                            mb.started = true;
                            Call(mb, "Start");
                        }
                        Call(mb, "Update");
                    }
                }
            }
            RunDue(coroutines);
            RunDue(invokes);
            pressed.Clear();
        }

        static void RunDue(List<Coroutine> waiting)
        {
            foreach (Coroutine c in waiting.ToArray())
            {
                if (c.frame < frameCount && Time.realtimeSinceStartup >= c.resumeAt && !Step(c))
                {
                    waiting.Remove(c);
                }
            }
        }

        /** Runs the coroutine to its next yield; false once it has ended (or failed, which is logged). */
        internal static bool Step(Coroutine c)
        {
            try
            {
                if (!c.routine.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Debug.Log(e);
                return false;
            }
            c.frame = frameCount;
            c.resumeAt = c.routine.Current is WaitForSeconds wait ? Time.realtimeSinceStartup + wait.seconds : 0;
            return true;
        }

        static void Call(MonoBehaviour mb, string method)
        {
            MethodInfo m = mb.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            try
            {
                m?.Invoke(mb, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
        }
    }
}
