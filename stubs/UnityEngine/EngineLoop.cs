// Stand-in for the Unity engine's player loop: Awake, Start, Update, LateUpdate and OnDestroy, as
// Unity calls them, driven one frame at a time by the host or a test. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly HashSet<string> reported = new HashSet<string>();
        static bool loaded;

        /// <summary>
        /// The exceptions logged since the scene was built.
        /// </summary>
        public static IReadOnlyCollection<string> Errors
        {
            get { return reported; }
        }

        /// <summary>
        /// Ends the scene's loading: Awake runs on every behaviour active in the hierarchy.
        /// </summary>
        public static void FinishLoading()
        {
            loaded = true;
            foreach (GameObject go in objects.ToArray())
            {
                OnActivated(go);
            }
        }

        /// <summary>
        /// Awake runs once, when a behaviour is first active in the hierarchy after loading.
        /// </summary>
        internal static void OnActivated(GameObject go)
        {
            if (!loaded || !go.activeInHierarchy)
            {
                return;
            }
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour && !c.awoken && go.activeInHierarchy)
                {
                    c.awoken = true;
                    Call(c, "Awake");
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                OnActivated(child.gameObject);
            }
        }

        static bool Running(MonoBehaviour b)
        {
            return b.enabled && b.gameObject.activeInHierarchy;
        }

        /// <summary>
        /// One frame: Start for behaviours not yet started, then every Update, then every LateUpdate,
        /// each only while the behaviour is active and enabled.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            MonoBehaviour[] all = behaviours.ToArray();
            foreach (MonoBehaviour b in all.Where(b => !b.started))
            {
                if (Running(b))
                {
                    b.started = true;
                    Call(b, "Start");
                }
            }
            foreach (string step in new[] { "Update", "LateUpdate" })
            {
                foreach (MonoBehaviour b in all)
                {
                    if (b.started && Running(b))
                    {
                        Call(b, step);
                    }
                }
            }
            Input.Clear();
        }

        /// <summary>
        /// Sends a click to an active object's behaviours, as NGUI's camera does.
        /// </summary>
        public static void Click(GameObject go)
        {
            if (!go.activeInHierarchy)
            {
                return;
            }
            foreach (Component c in go.components.ToArray())
            {
                Call(c, "OnClick");
            }
        }

        /// <summary>
        /// Destroys the scene: OnDestroy runs on every behaviour that woke, and nothing is left.
        /// </summary>
        public static void Quit()
        {
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (b.awoken)
                {
                    Call(b, "OnDestroy");
                }
            }
            behaviours.Clear();
            objects.Clear();
            reported.Clear();
            loaded = false;
            Input.Clear();
        }

        /// <summary>
        /// Calls a message method by name, private ones too. An exception is logged once and the
        /// loop goes on, as in Unity.
        /// </summary>
        static void Call(Component target, string method)
        {
            MethodInfo m = target.GetType().GetMethod(method,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (m == null)
            {
                return;
            }
            try
            {
                m.Invoke(target, null);
            }
            catch (TargetInvocationException e)
            {
                string text = e.InnerException.ToString();
                if (reported.Add(text))
                {
                    Debug.LogError(text);
                }
            }
        }
    }
}
