// A stand-in for the engine (not the engine itself): the stand-in's own frame loop, coroutines,
// invokes and the delivery of what the host's part reports that the physics saw.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Runs one frame at a time in a fixed order: Awake, Start, Update, repeating invokes,
    /// coroutines, LateUpdate, camera counts, OnGUI, end-of-frame coroutines, then any pending
    /// scene swap; time advances by a fixed step, unlike the engine's measured frame time.
    /// </summary>
    public static class Engine
    {
        internal record Routine(MonoBehaviour owner, IEnumerator body)
        {
            public int frame;
        }

        internal record Repeat(MonoBehaviour owner, MethodInfo method, float rate)
        {
            public float due;
        }

        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static readonly List<Repeat> invokes = new List<Repeat>();
        // The host's part builds the named scene here when a level loads.
        public static Action<string> build;
        private static int frame;

        internal static MethodInfo Method(object target, string name)
        {
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        }

        // The components of type T on active objects.
        internal static List<T> Live<T>()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().ToList();
        }

        private static void Call(List<MonoBehaviour> behaviours, string name, Func<MonoBehaviour, bool> when)
        {
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour.gameObject.activeInHierarchy && when(behaviour))
                {
                    Method(behaviour, name)?.Invoke(behaviour, null);
                }
            }
        }

        internal static void Start(MonoBehaviour owner, IEnumerator body)
        {
            Routine routine = new Routine(owner, body);
            routines.Add(routine);
            Step(routine);
        }

        // A coroutine ends with its body, or when its object is deactivated.
        private static void Step(Routine routine)
        {
            if (!routine.owner.gameObject.activeInHierarchy || !routine.body.MoveNext())
            {
                routines.Remove(routine);
            }
            routine.frame = frame;
        }

        private static void Resume(bool endOfFrame)
        {
            foreach (Routine routine in routines.ToList())
            {
                object wait = routine.body.Current;
                bool due = wait is WaitForEndOfFrame ? endOfFrame : !endOfFrame && routine.frame < frame && !(wait is WaitForSeconds seconds && Time.time < seconds.due);
                if (due)
                {
                    Step(routine);
                }
            }
        }

        public static void Frame()
        {
            frame++;
            Time.deltaTime = Time.timeScale / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 60);
            Time.time += Time.deltaTime;
            // Awake waits for the next frame here, whereas the engine calls it at once when a
            // component is added to, or instantiated on, an active object.
            Call(Live<MonoBehaviour>(), "Awake", b => !b.awoken && (b.awoken = true));
            List<MonoBehaviour> live = Live<MonoBehaviour>();
            Call(live, "Start", b => b.enabled && !b.started && (b.started = true));
            Call(live, "Update", b => b.enabled && b.started);
            foreach (Repeat repeat in invokes.ToList().Where(r => Time.time >= r.due))
            {
                repeat.due += repeat.rate;
                repeat.method.Invoke(repeat.owner, null);
            }
            Resume(false);
            Call(live, "LateUpdate", b => b.enabled && b.started);
            // The renderer's stand-in: each enabled camera on an active object renders this frame.
            foreach (Camera camera in Live<Camera>().Where(c => c.enabled))
            {
                camera.renderedFrames++;
            }
            Call(live, "OnGUI", b => b.enabled && b.started);
            Resume(true);
            Input.keyDown = null;
            Input.touchesBefore = Input.touchCount;
            if (Application.loading != null)
            {
                Call(Live<MonoBehaviour>(), "OnDestroy", b => b.awoken);
                objects.Clear();
                routines.Clear();
                invokes.Clear();
                Application.loadedLevelName = Application.loading;
                Application.loading = null;
                build(Application.loadedLevelName);
            }
        }

        // What the host's part reports that the physics saw: two objects met (enter) or parted.
        public static void Report(GameObject a, GameObject b, bool enter)
        {
            if (!a.activeInHierarchy || !b.activeInHierarchy || Physics2D.GetIgnoreLayerCollision(a.layer, b.layer))
            {
                return;
            }
            Collider2D colliderA = a.GetComponent<Collider2D>(), colliderB = b.GetComponent<Collider2D>();
            // The engine needs a Rigidbody2D on one of the two for these messages and sends
            // OnCollisionExit2D when solid colliders part; this stub checks neither and sends no
            // exit.
            if (colliderA.isTrigger || colliderB.isTrigger)
            {
                string message = enter ? "OnTriggerEnter2D" : "OnTriggerExit2D";
                a.SendMessage(message, colliderB);
                b.SendMessage(message, colliderA);
            }
            else if (enter)
            {
                a.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = b });
                b.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = a });
            }
        }
    }
}
