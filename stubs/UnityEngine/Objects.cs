// Stand-in for Unity's object model (not Unity's code): objects, components, transforms and
// behaviours, written from how the game's scripts call them. Engine.cs runs them.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public static implicit operator bool(Object o) => o != null && !o.destroyed;

        public static void Destroy(Object o) => Engine.destroyQueue.Add(o);

        public static void DontDestroyOnLoad(Object o)
        {
            var go = o as GameObject ?? ((Component)o).gameObject;
            while (go.transform.parent != null) go = go.transform.parent.gameObject;
            go.kept = true;
        }
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        internal bool active = true, kept;
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active == value) return;
            var before = Engine.Behaviours(this).Where(b => b.enabled && b.gameObject.activeInHierarchy).ToList();
            active = value;
            foreach (var b in Engine.Behaviours(this))
            {
                bool now = b.enabled && b.gameObject.activeInHierarchy;
                if (now && !before.Contains(b)) Engine.Enable(b);
                if (!now && before.Contains(b)) Engine.Send(b, "OnDisable");
            }
            if (!value) Engine.EndCoroutines();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            if (c is MonoBehaviour m && activeInHierarchy) Engine.Enable(m);
            return c;
        }

        public T GetComponent<T>() => components.Where(c => !c.destroyed).OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public bool CompareTag(string t) => gameObject.tag == t;
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T GetComponentInChildren<T>()
        {
            // The object's own component is returned here even when the object is inactive, while
            // Unity returns a component only from an active GameObject unless asked to include
            // inactive ones.
            var own = GetComponent<T>();
            if (own != null) return own;
            foreach (var child in transform.children)
                if (child.gameObject.activeSelf && child.GetComponentInChildren<T>() is T found) return found;
            return default;
        }
    }

    /// <summary>
    /// Transforms here carry no scale, so positions and child placement ignore it, while in Unity a
    /// parent's scale also moves and sizes its children.
    /// </summary>
    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;

        public Transform parent { get => parentTransform; set => SetParent(value); }

        public void SetParent(Transform p)
        {
            var pos = position;
            var rot = rotation;
            parentTransform?.children.Remove(this);
            parentTransform = p;
            p?.children.Add(this);
            position = pos;
            rotation = rot;
        }

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
            set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
        }

        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
        }

        public Vector3 forward => rotation * Vector3.forward;
        public void Translate(Vector3 v) => position = position + rotation * v;
        public void Rotate(float x, float y, float z) => localRotation = localRotation * Quaternion.Euler(x, y, z);
    }

    public class Behaviour : Component
    {
        bool on = true;

        public bool enabled
        {
            get => on;
            set
            {
                if (on == value) return;
                on = value;
                if (this is MonoBehaviour m && gameObject.activeInHierarchy)
                {
                    if (value) Engine.Enable(m);
                    else Engine.Send(m, "OnDisable");
                }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake, started;

        /// <summary>
        /// StartCoroutine returns nothing here and StopCoroutine takes only the IEnumerator, while
        /// Unity's StartCoroutine returns a Coroutine that StopCoroutine also accepts.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => Engine.Resume(new Engine.Routine { owner = this, body = routine });
        public void StopCoroutine(IEnumerator routine) => Engine.routines.ForEach(r => r.dead |= r.body == routine);
        public void StopAllCoroutines() => Engine.routines.ForEach(r => r.dead |= r.owner == this);
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class SpaceAttribute : System.Attribute
    {
        public SpaceAttribute(float height) { }
    }

    public class HeaderAttribute : System.Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public class AddComponentMenu : System.Attribute
    {
        public AddComponentMenu(string menuName) { }
    }
}
