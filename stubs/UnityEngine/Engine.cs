// Stand-in for the Unity player loop (not Unity's code). Engine.Reset and Engine.Frame are host
// calls: the tests and the example play the engine's part with them, as shared/ENGINE.md says.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public bool dead;
            public double until;
            public int frame;
        }

        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Routine> routines = new List<Routine>();
        internal static List<Object> destroyQueue = new List<Object>();
        internal static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
        internal static List<AsyncOperation> loading = new List<AsyncOperation>();
        internal static string pendingScene;
        internal static double time;
        static int frame;
        static float fixedTime;
        static readonly Dictionary<(System.Type, string), MethodInfo> messages = new Dictionary<(System.Type, string), MethodInfo>();

        /// <summary>A new empty scene: objects, time, input, PlayerPrefs and the scene name start afresh.</summary>
        public static void Reset()
        {
            objects = new List<GameObject>();
            routines = new List<Routine>();
            destroyQueue = new List<Object>();
            contacts = new HashSet<(Collider, Collider)>();
            loading = new List<AsyncOperation>();
            pendingScene = null;
            time = 0;
            fixedTime = 0;
            Time.timeScale = 1;
            Time.deltaTime = 0;
            Input.Reset();
            PlayerPrefs.values.Clear();
            SceneManager.activeScene = "";
        }

        /// <summary>Runs one frame of the given length.</summary>
        public static void Frame(float seconds)
        {
            frame++;
            float scaled = seconds * Time.timeScale;
            time += scaled;
            Call("Start");
            fixedTime += scaled;
            while (fixedTime >= 0.02f - 1e-5f)
            {
                fixedTime -= 0.02f;
                Time.deltaTime = 0.02f;
                Call("FixedUpdate");
                Physics.Contacts();
            }
            Time.deltaTime = scaled;
            Call("Update");
            foreach (var r in routines.ToList())
                if (!r.dead && r.frame != frame && time + 1e-4 >= r.until) Resume(r);
            routines.RemoveAll(r => r.dead);
            Call("LateUpdate");
            // OnGUI runs once per frame here, while Unity calls it once for each GUI event, often
            // more than once a frame.
            Call("OnGUI");
            Input.EndFrame();
            EndFrame();
        }

        static void Call(string message)
        {
            foreach (var b in objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
            {
                if (b.destroyed || !b.enabled || !b.gameObject.activeInHierarchy) continue;
                if (!b.started)
                {
                    b.started = true;
                    Send(b, "Start");
                }
                if (message != "Start" && b.enabled && b.gameObject.activeInHierarchy) Send(b, message);
            }
        }

        static void EndFrame()
        {
            foreach (var o in destroyQueue.ToList())
            {
                if (o is GameObject go) Remove(go);
                else o.destroyed = true;
            }
            destroyQueue.Clear();
            foreach (var op in loading.ToList())
            {
                // A load's progress here climbs by 0.3 at each end of frame up to 0.9, and at the
                // end of frame after it reaches 0.9 the scene switches, whatever the scene holds;
                // in Unity the time depends on the load itself.
                if (op.progress >= 0.9f)
                {
                    loading.Remove(op);
                    pendingScene = op.scene;
                    op.isDone = true;
                }
                else op.progress = System.Math.Min(op.progress + 0.3f, 0.9f);
            }
            if (pendingScene == null) return;
            foreach (var go in objects.Where(o => o.transform.parent == null && !o.kept).ToList()) Remove(go);
            SceneManager.activeScene = pendingScene;
            pendingScene = null;
        }

        static void Remove(GameObject go)
        {
            foreach (var child in go.transform.children.ToList()) Remove(child.gameObject);
            // Objects and components removed here get no OnDisable or OnDestroy, while Unity sends
            // both to the scripts of a destroyed object.
            go.destroyed = true;
            go.components.ForEach(c => c.destroyed = true);
            objects.Remove(go);
            EndCoroutines();
        }

        internal static IEnumerable<MonoBehaviour> Behaviours(GameObject go) =>
            go.components.OfType<MonoBehaviour>().Concat(go.transform.children.SelectMany(c => Behaviours(c.gameObject)));

        internal static void Enable(MonoBehaviour b)
        {
            if (!b.awake)
            {
                b.awake = true;
                Send(b, "Awake");
            }
            Send(b, "OnEnable");
        }

        internal static void EndCoroutines()
        {
            foreach (var r in routines)
                r.dead |= r.owner.destroyed || r.owner.gameObject.destroyed || !r.owner.gameObject.activeInHierarchy;
        }

        internal static void Resume(Routine r)
        {
            if (!routines.Contains(r)) routines.Add(r);
            if (!r.body.MoveNext())
            {
                r.dead = true;
                return;
            }
            r.frame = frame;
            // Any yield other than WaitForSeconds, such as a nested IEnumerator or
            // WaitForEndOfFrame, waits just one frame here, while Unity runs a nested IEnumerator
            // to its end first and resumes after WaitForEndOfFrame once the frame is rendered.
            r.until = time + (r.body.Current is WaitForSeconds w ? w.seconds : 0);
        }

        /// <summary>Calls a message by name, public or private, as Unity does.</summary>
        internal static void Send(MonoBehaviour b, string name, params object[] args)
        {
            var key = (b.GetType(), name);
            if (!messages.TryGetValue(key, out var m))
                messages[key] = m = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try { m?.Invoke(b, m.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Throw(e.InnerException); }
        }
    }
}
