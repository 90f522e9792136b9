// Stand-in for what Unity's player does between the scripts: it holds the loaded scene, runs frames
// (Start, physics messages, Update, Invoke, coroutines, all in scaled time), applies scene loads and
// takes the host's input. Not part of Unity's API: the host (example/) builds each scene through
// Build and drives it through these members. See shared/DESIGN.md, "Engine stand-in".
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Player
    {
        /// <summary>One frame, in seconds of unscaled time.</summary>
        public const float step = 1f / 60f;

        /// <summary>Builds the named scene's objects; set by the host.</summary>
        public static Action<string> Build;

        /// <summary>The loaded scene's objects, in creation order.</summary>
        public static readonly List<GameObject> objects = new List<GameObject>();

        /// <summary>Set by Application.Quit.</summary>
        public static bool quit;

        internal static double time;
        internal static string pending;
        internal static readonly List<(MonoBehaviour owner, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, double due)> routines = new List<(MonoBehaviour, IEnumerator, double)>();
        static readonly List<Action> physics = new List<Action>();

        public static void Say(string line)
        {
            Console.WriteLine(line);
        }

        /// <summary>Drops the old scene with its pending Invokes and coroutines, and builds the new one.</summary>
        public static void Load(string name)
        {
            objects.Clear();
            invokes.Clear();
            routines.Clear();
            physics.Clear();
            pending = null;
            Application.loadedLevel = Array.IndexOf(Application.scenes, name);
            Application.loadedLevelName = name;
            Build(name);
        }

        /// <summary>Applies a load asked for during the frame or host command that has just ended.</summary>
        public static void End()
        {
            if (pending != null)
            {
                Load(pending);
            }
        }

        /// <summary>An object made outside the scene, for a prefab field.</summary>
        public static GameObject Prefab(string name)
        {
            GameObject prefab = new GameObject(name);
            objects.Remove(prefab);
            return prefab;
        }

        public static void Press(Vector3 position)
        {
            Input.mousePosition = position;
            Input.down = true;
        }

        public static void Release(Vector3 position)
        {
            Input.mousePosition = position;
            Input.up = true;
        }

        /// <summary>
        /// Delivers a physics message between a and b in the next frame, after Start and before
        /// Update: to every script of a about b, then of b about a.
        /// </summary>
        public static void Touch(GameObject a, GameObject b, string message)
        {
            physics.Add(() =>
            {
                Send(a, message, b);
                Send(b, message, a);
            });
        }

        static void Send(GameObject to, string message, GameObject other)
        {
            object about = message == "OnTriggerEnter" ? other.GetComponent<Collider>() : new Collision(other);
            foreach (MonoBehaviour script in to.components.OfType<MonoBehaviour>().ToList())
            {
                Call(script, message, about);
            }
        }

        public static void Frame()
        {
            time += Time.deltaTime;
            List<MonoBehaviour> scripts = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour script in scripts.Where(s => Live(s) && !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            List<Action> messages = physics.ToList();
            physics.Clear();
            messages.ForEach(m => m());
            foreach (MonoBehaviour script in scripts.Where(s => Live(s) && s.started))
            {
                Call(script, "Update");
            }
            // As in Unity, an Invoke runs even when its script is disabled or its object inactive.
            foreach (var invoke in invokes.Where(i => i.due <= time).ToList())
            {
                invokes.Remove(invoke);
                Call(invoke.owner, invoke.method);
            }
            // A coroutine stops when its object is deactivated.
            foreach (var routine in routines.Where(r => r.due <= time).ToList())
            {
                routines.Remove(routine);
                if (routine.owner.gameObject.activeSelf)
                {
                    Resume(routine.owner, routine.routine);
                }
            }
            Input.down = false;
            Input.up = false;
            End();
        }

        static bool Live(MonoBehaviour script)
        {
            return script.enabled && script.gameObject.activeSelf;
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            try
            {
                if (routine.MoveNext())
                {
                    routines.Add((owner, routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0f)));
                }
            }
            catch (Exception e)
            {
                Report(owner, "coroutine", e);
            }
        }

        /// <summary>Calls a script's method by name, private ones included; an exception is printed and play goes on.</summary>
        public static void Call(MonoBehaviour script, string method, params object[] args)
        {
            MethodInfo target = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (target == null)
            {
                return;
            }
            try
            {
                target.Invoke(script, target.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Report(script, method, e.InnerException);
            }
        }

        static void Report(MonoBehaviour script, string method, Exception e)
        {
            Say("exception in " + script.GetType().Name + "." + method + ": " + e.GetType().Name + ": " + e.Message);
        }
    }
}
