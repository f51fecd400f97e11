// Stand-in for the Unity engine: objects, game objects, components and transforms.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // A destroyed object equals null, as in the engine.
        public static bool operator ==(Object a, Object b) => Gone(a) ? Gone(b) : !Gone(b) && ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o ? this == o : other == null && destroyed;
        public override int GetHashCode() => base.GetHashCode();
        static bool Gone(Object o) => ReferenceEquals(o, null) || o.destroyed;

        public static Object Instantiate(Object original) => ((GameObject)original).Clone(null);

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = ((GameObject)original).Clone(null);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public static void Destroy(Object obj) => Destroy(obj, 0f);
        public static void Destroy(Object obj, float t) => Engine.destroys.Add((obj, Time.time + t));

        internal virtual void DestroyNow() => destroyed = true;
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;
        public bool CompareTag(string tag) => this.tag == tag;

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T found) return found;
            }
            return default;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            Attach(c);
            return c;
        }

        void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour b) Engine.behaviours.Add(b);
        }

        public static GameObject Find(string name) => Engine.objects.Find(o => o.activeInHierarchy && o.name == name);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.FindAll(o => o.activeInHierarchy && o.tag == tag).ToArray();

        // Copies this object with its components and children; the top copy keeps the world position.
        internal GameObject Clone(Transform parent)
        {
            var copy = new GameObject(parent == null ? name + "(Clone)" : name) { tag = tag, activeSelf = activeSelf };
            copy.transform.localPosition = parent == null ? transform.position : transform.localPosition;
            copy.transform.rotation = transform.rotation;
            copy.transform.localScale = transform.localScale;
            copy.transform.Join(parent);
            foreach (Component c in components)
            {
                if (!(c is Transform)) copy.Attach(c.Copy());
            }
            foreach (Transform child in transform.children.ToArray()) child.gameObject.Clone(copy.transform);
            return copy;
        }

        internal override void DestroyNow()
        {
            destroyed = true;
            foreach (Component c in components) c.destroyed = true;
            foreach (Transform child in transform.children.ToArray()) child.gameObject.DestroyNow();
            transform.Join(null);
            Engine.objects.Remove(this);
            Engine.behaviours.RemoveAll(b => ReferenceEquals(b.gameObject, this));
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public bool CompareTag(string tag) => gameObject.CompareTag(tag);

        // This object's components of type T and those of its active children.
        public T[] GetComponentsInChildren<T>()
        {
            var found = new List<T>();
            Collect(transform, found);
            return found.ToArray();
        }

        static void Collect<T>(Transform t, List<T> found)
        {
            if (!t.gameObject.activeInHierarchy) return;
            foreach (Component c in t.gameObject.components)
            {
                if (c is T item) found.Add(item);
            }
            foreach (Transform child in t.children) Collect(child, found);
        }

        internal Component Copy()
        {
            var copy = (Component)MemberwiseClone();
            copy.Fresh();
            return copy;
        }

        // Clears what a copy must not share with its original.
        internal virtual void Fresh() { }

        internal override void DestroyNow()
        {
            destroyed = true;
            gameObject.components.Remove(this);
            if (this is MonoBehaviour b) Engine.behaviours.Remove(b);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public void StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine);
        public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Engine.Send(this, methodName));
        public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.repeats.Add(new Engine.Repeat { owner = this, method = methodName, next = Time.time + time, rate = repeatRate });

        internal override void Fresh()
        {
            awoken = false;
            started = false;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 localPosition { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        public Vector3 right => rotation * new Vector3(1, 0, 0);

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        // Setting the parent keeps the world position.
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 world = position;
                Join(value);
                position = world;
            }
        }

        internal void Join(Transform value)
        {
            parentTransform?.children.Remove(this);
            parentTransform = value;
            value?.children.Add(this);
        }
    }
}
