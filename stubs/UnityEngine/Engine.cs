// Stand-in for the Unity engine's player loop: scenes, MonoBehaviour messages and coroutines on a
// simulated clock. Engine is the stand-in's own host interface; it is not a Unity class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The host: registers scene builders, loads a scene (Awake on every behaviour, then Start),
    /// steps frames (Update, then coroutines, then end of frame) and runs until nothing is pending.
    /// </summary>
    public static class Engine
    {
        internal const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        const double frameTime = 1.0 / 60;

        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<Routine> routines = new List<Routine>();
        static string pendingScene;
        static int frame;
        static double time;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public int frame;
            public double resumeAt;
            public bool endOfFrame;
        }

        public static void RegisterScene(string name, Action build)
        {
            scenes[name] = build;
        }

        /// <summary>Loads at once: the old scene's objects and coroutines are dropped.</summary>
        public static void LoadScene(string name)
        {
            pendingScene = null;
            GameObject.scene.Clear();
            routines.Clear();
            scenes[name]();
            MonoBehaviour[] behaviours = Object.FindObjectsOfType<MonoBehaviour>();
            foreach (MonoBehaviour b in behaviours) Call(b, "Awake");
            foreach (MonoBehaviour b in behaviours) Call(b, "Start");
        }

        internal static void RequestLoad(string name)
        {
            pendingScene = name;
        }

        public static void Step()
        {
            if (pendingScene != null) LoadScene(pendingScene);
            frame++;
            time += frameTime;
            foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>()) Call(b, "Update");
            foreach (Routine r in routines.ToList())
                if (!r.endOfFrame && r.frame < frame && time >= r.resumeAt) Resume(r);
            foreach (Routine r in routines.ToList())
                if (r.endOfFrame) Resume(r);
        }

        /// <summary>
        /// Steps until a whole frame begins and ends with no coroutine and no scene load pending.
        /// </summary>
        public static void RunUntilIdle(int cap = 100000)
        {
            for (int i = 0; i < cap; i++)
            {
                bool busy = Busy;
                Step();
                if (!busy && !Busy) return;
            }
        }

        static bool Busy => routines.Count > 0 || pendingScene != null;

        internal static void StopRoutines(MonoBehaviour owner)
        {
            routines.RemoveAll(r => r.owner == owner);
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine r = new Routine { owner = owner, body = body, frame = frame };
            routines.Add(r);
            Resume(r);
        }

        static void Resume(Routine r)
        {
            bool more = false;
            Guard(r.owner, () => more = r.body.MoveNext());
            if (!more)
            {
                routines.Remove(r);
                return;
            }
            r.frame = frame;
            r.resumeAt = r.body.Current is WaitForSeconds wait ? time + wait.seconds : 0;
            r.endOfFrame = r.body.Current is WaitForEndOfFrame;
        }

        /// <summary>Calls a method of any visibility by name, as the engine sends its messages.</summary>
        internal static object Call(Component target, string method)
        {
            MethodInfo m = target.GetType().GetMethod(method, Any);
            object result = null;
            if (m != null) Guard(target, () => result = m.Invoke(target, null));
            return result;
        }

        /// <summary>As in the engine, an exception in a script is printed and the game goes on.</summary>
        internal static void Guard(Component who, Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                if (e is TargetInvocationException t) e = t.InnerException;
                Show(who.gameObject.name, "error " + e.GetType().Name + ": " + e.Message);
            }
        }

        /// <summary>One line of what a player would see or hear, at the simulated time.</summary>
        internal static void Show(string who, string what)
        {
            Console.WriteLine($"{time,7:0.00}s {who}: {what.Replace("\n", "\\n")}");
        }
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartRoutine(this, routine);
        }

        public void StartCoroutine(string methodName)
        {
            Engine.StartRoutine(this, (IEnumerator)Engine.Call(this, methodName));
        }

        /// <summary>Stops the coroutines of this behaviour only.</summary>
        public void StopAllCoroutines()
        {
            Engine.StopRoutines(this);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class WaitForEndOfFrame
    {
    }
}
