// Stand-in for the Unity engine, not Unity: the player loop that runs the frames, invokes,
// triggers, clicks and scene loads around the game's scripts.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Player
    {
        internal class Invoke
        {
            public MonoBehaviour target;
            public string method;
            public double next;
            public float rate;
        }

        /// <summary>
        /// Unlike Unity, where frame time varies, each frame here advances time by a fixed 0.02
        /// seconds.
        /// </summary>
        public const float deltaTime = 0.02f;
        public static double time;
        public static bool quit;
        internal static bool loading;
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> destroying = new List<GameObject>();
        internal static readonly List<Invoke> invokes = new List<Invoke>();
        internal static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        /// <summary>
        /// Awake for the behaviours of an active object that have not had it.
        /// </summary>
        internal static void Wake(GameObject obj)
        {
            foreach (var behaviour in obj.components.OfType<MonoBehaviour>().ToList())
            {
                if (!loading && obj.active && !behaviour.awoken)
                {
                    behaviour.awoken = true;
                    behaviour.Send("Awake");
                }
            }
        }

        /// <summary>
        /// A click reaches the handlers of a shown, interactable button of that name.
        /// </summary>
        public static bool Click(string name)
        {
            var button = objects.Where(o => o.active && o.name == name)
                .Select(o => o.GetComponent<Button>()).FirstOrDefault(b => b != null && b.interactable);
            if (button == null)
            {
                return false;
            }
            foreach (var (target, method) in button.onClick)
            {
                target.Send(method);
            }
            return true;
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / deltaTime) && !quit; i++)
            {
                Frame();
            }
        }

        /// <summary>
        /// Only Awake, Start, Update, invokes and OnTriggerEnter are sent in this stub. Unity also
        /// sends FixedUpdate, LateUpdate, OnEnable and other messages.
        /// </summary>
        public static void Frame()
        {
            Triggers();
            foreach (var obj in objects.ToList())
            {
                Wake(obj);
            }
            var behaviours = objects.Where(o => o.active).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var behaviour in behaviours.Where(b => b.gameObject.active && !b.started))
            {
                behaviour.started = true;
                behaviour.Send("Start");
            }
            foreach (var behaviour in behaviours.Where(b => b.gameObject.active && b.started))
            {
                behaviour.Send("Update");
            }
            foreach (var invoke in invokes.ToList())
            {
                if (invokes.Contains(invoke) && invoke.next <= time + 1e-6)
                {
                    if (invoke.rate > 0)
                    {
                        invoke.next += invoke.rate;
                    }
                    else
                    {
                        invokes.Remove(invoke);
                    }
                    if (invoke.target.Method(invoke.method) == null)
                    {
                        Debug.Log("Trying to Invoke method: " + invoke.target.GetType().Name + "." + invoke.method + " couldn't be called.");
                    }
                    invoke.target.Send(invoke.method);
                }
            }
            foreach (var obj in destroying)
            {
                obj.destroyed = true;
                objects.Remove(obj);
                invokes.RemoveAll(i => i.target.gameObject == obj);
            }
            destroying.Clear();
            time += deltaTime;
            SceneManagement.SceneManager.LoadPending();
        }

        /// <summary>
        /// Plain box overlap: a collider that comes to overlap a trigger sends OnTriggerEnter to
        /// the trigger's behaviours.
        /// </summary>
        private static void Triggers()
        {
            // Unlike Unity, this needs no Rigidbody on either object, and it sends OnTriggerEnter
            // only to the trigger's behaviours, never to the other collider's.
            var colliders = objects.Where(o => o.active).SelectMany(o => o.components.OfType<Collider>()).ToList();
            foreach (var trigger in colliders.Where(c => c.isTrigger))
            {
                foreach (var other in colliders.Where(c => c != trigger))
                {
                    Vector3 a = trigger.transform.position, b = other.transform.position;
                    bool overlap = Math.Abs(a.x - b.x) * 2 <= trigger.size.x + other.size.x
                        && Math.Abs(a.y - b.y) * 2 <= trigger.size.y + other.size.y
                        && Math.Abs(a.z - b.z) * 2 <= trigger.size.z + other.size.z;
                    if (!overlap)
                    {
                        touching.Remove((trigger, other));
                    }
                    else if (touching.Add((trigger, other)))
                    {
                        foreach (var behaviour in trigger.gameObject.components.OfType<MonoBehaviour>())
                        {
                            behaviour.Send("OnTriggerEnter", other);
                        }
                    }
                }
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// The scenes of the build: a name and what builds its objects.
    /// </summary>
    public static class SceneManager
    {
        private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        private static string next;
        public static string current;

        public static void AddScene(string name, Action build)
        {
            scenes[name] = build;
        }

        /// <summary>
        /// Loads at the end of the frame: the old scene's objects go, statics stay.
        /// </summary>
        public static void LoadScene(string name)
        {
            next = name;
        }

        internal static void LoadPending()
        {
            if (next == null)
            {
                return;
            }
            Player.objects.Clear();
            Player.invokes.Clear();
            Player.touching.Clear();
            Player.loading = true;
            // A scene name that was never added throws KeyNotFoundException here, whereas Unity
            // logs an error and loads nothing.
            scenes[next]();
            Player.loading = false;
            current = next;
            next = null;
            foreach (var obj in Player.objects.ToList())
            {
                Player.Wake(obj);
            }
        }
    }
}
