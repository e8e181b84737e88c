// Stand-in for the Unity engine, not Unity itself: the player loop that calls the scripts' messages,
// their coroutines, the scene loading, and a hook through which the host delivers the car's triggers.
// There is no physics: nothing moves an object or fires a trigger by itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal const float fixedStep = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static bool loading;
        internal static double now;
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<GameObject, Collider2D>> contacts = new List<KeyValuePair<GameObject, Collider2D>>();
        static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();

        // One frame: Start where due (also for what those Starts switch on), FixedUpdate, the triggers'
        // stays, Update, then the coroutines.
        public static void Frame()
        {
            List<MonoBehaviour> due;
            while ((due = Behaviours().Where(b => !b.started).ToList()).Count > 0)
            {
                foreach (MonoBehaviour behaviour in due)
                {
                    if (behaviour.gameObject.activeInHierarchy)
                    {
                        behaviour.started = true;
                        IEnumerator routine = Send(behaviour, "Start") as IEnumerator;
                        if (routine != null)
                        {
                            behaviour.StartCoroutine(routine);
                        }
                    }
                }
            }
            // FixedUpdate is sent exactly once a frame, on a fixed 0.02 s step, whereas Unity may
            // call it zero or several times in a frame, depending on the time that has passed.
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (behaviour.gameObject.activeInHierarchy)
                {
                    Send(behaviour, "FixedUpdate");
                }
            }
            foreach (KeyValuePair<GameObject, Collider2D> contact in contacts.ToArray())
            {
                Send(contact.Key, "OnTriggerStay2D", contact.Value);
            }
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (behaviour.gameObject.activeInHierarchy)
                {
                    Send(behaviour, "Update");
                }
            }
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (coroutine.resumeAt <= now + 1e-9 && coroutines.Contains(coroutine))
                {
                    Step(coroutine);
                }
            }
            now += 0.02; // the clock in whole steps, so that fifty frames make a second
            SceneManager.Advance();
        }

        // The host's physics: other comes into or leaves the trigger of an active object.
        public static void TriggerEnter(GameObject trigger, Collider2D other)
        {
            if (trigger.activeInHierarchy && other.gameObject.activeInHierarchy)
            {
                contacts.Add(new KeyValuePair<GameObject, Collider2D>(trigger, other));
                Send(trigger, "OnTriggerEnter2D", other);
            }
        }

        public static void TriggerExit(GameObject trigger, Collider2D other)
        {
            if (contacts.Remove(new KeyValuePair<GameObject, Collider2D>(trigger, other)))
            {
                Send(trigger, "OnTriggerExit2D", other);
            }
        }

        internal static void Load(Action builder)
        {
            objects.Clear();
            coroutines.Clear();
            contacts.Clear();
            loading = true;
            builder();
            loading = false;
            Awaken(objects.ToArray());
        }

        internal static IEnumerable<GameObject> Tree(GameObject root)
        {
            return objects.Where(o => IsUnder(o.transform, root.transform)).ToArray();
        }

        static bool IsUnder(Transform transform, Transform root)
        {
            return transform != null && (transform == root || IsUnder(transform.parent, root));
        }

        internal static void Awaken(IEnumerable<GameObject> list)
        {
            if (loading)
            {
                return;
            }
            foreach (GameObject o in list)
            {
                foreach (MonoBehaviour behaviour in o.GetComponents<MonoBehaviour>())
                {
                    if (!behaviour.awoken && o.activeInHierarchy)
                    {
                        behaviour.awoken = true;
                        Send(behaviour, "Awake");
                    }
                }
            }
        }

        // Objects that have gone out of the hierarchy lose their coroutines and leave the triggers they were in.
        internal static void Deactivated(List<GameObject> wasActive)
        {
            List<GameObject> gone = wasActive.Where(o => !o.activeInHierarchy).ToList();
            coroutines.RemoveAll(c => gone.Contains(c.owner.gameObject));
            foreach (KeyValuePair<GameObject, Collider2D> contact in contacts.ToArray())
            {
                if (gone.Contains(contact.Key) || gone.Contains(contact.Value.gameObject))
                {
                    TriggerExit(contact.Key, contact.Value);
                }
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(owner, routine);
            coroutines.Add(coroutine);
            Step(coroutine);
            return coroutine;
        }

        static void Step(Coroutine coroutine)
        {
            if (!coroutine.routine.MoveNext())
            {
                coroutines.Remove(coroutine);
                return;
            }
            WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
            coroutine.resumeAt = now + (wait != null ? wait.seconds : fixedStep);
        }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
        }

        static void Send(GameObject target, string message, object argument)
        {
            foreach (MonoBehaviour behaviour in target.GetComponents<MonoBehaviour>())
            {
                Send(behaviour, message, argument);
            }
        }

        // Messages are found by name whatever their access, as Unity finds them.
        static object Send(MonoBehaviour behaviour, string message, params object[] arguments)
        {
            string key = behaviour.GetType().FullName + "." + message;
            MethodInfo method;
            if (!messages.TryGetValue(key, out method))
            {
                method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                messages[key] = method;
            }
            if (method == null)
            {
                return null;
            }
            try
            {
                return method.Invoke(behaviour, arguments);
            }
            catch (TargetInvocationException e)
            {
                // A script's exception leaves Frame and stops the host, whereas Unity logs an
                // exception thrown inside a message and carries on with the frame.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }

    public static class Time
    {
        /// <summary>
        /// In this stub deltaTime is a writable field fixed at 0.02, unlike Unity's read-only
        /// property, which follows each frame's real duration.
        /// </summary>
        public static float deltaTime = Engine.fixedStep;
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;
    }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit()
        {
            // Here Quit only raises quitting and the process keeps running, whereas a Unity player
            // shuts the application down.
            if (quitting != null)
            {
                quitting();
            }
        }

        // no browser here: the address is printed
        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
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

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // what the host builds for each build index
        public static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
        static AsyncOperation pending;
        static int pendingIndex;

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            pending = new AsyncOperation();
            pendingIndex = sceneBuildIndex;
            return pending;
        }

        // The load rises over some frames to 0.9, then, once activation is allowed, the new scene takes
        // the old one's place.
        internal static void Advance()
        {
            if (pending == null)
            {
                return;
            }
            if (pending.progress < 0.9f)
            {
                // Progress climbs 0.01 a frame, so any scene takes 90 frames to reach 0.9, whereas
                // Unity's value follows the real loading work.
                pending.progress = Math.Min(0.9f, pending.progress + 0.01f);
                return;
            }
            if (!pending.allowSceneActivation)
            {
                return;
            }
            AsyncOperation done = pending;
            pending = null;
            Engine.Load(builders[pendingIndex]);
            done.progress = 1f;
            done.isDone = true;
        }
    }
}
