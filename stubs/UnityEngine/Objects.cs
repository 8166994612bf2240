// Stand-in for the Unity engine's objects: Object, GameObject, Component, Behaviour, MonoBehaviour
// and Transform, holding only the members that the game's scripts and the example call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string ownName;
        internal bool destroyed;

        public virtual string name { get { return ownName; } set { ownName = value; } }

        public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
        // As in the engine, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = !a, bNull = !b;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }

        /// <summary>
        /// Destruction here is immediate: the object reads as null and its routines stop at once,
        /// where Unity's Destroy waits until after the current frame's update.
        /// </summary>
        public static void Destroy(Object o)
        {
            if (!o) return;
            if (o is GameObject go) go.DestroyTree();
            else if (o is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); Engine.StopRoutines(c); }
        }

        public static void DontDestroyOnLoad(Object o)
        {
            GameObject go = o as GameObject ?? (o as Component)?.gameObject;
            go.transform.root.gameObject.keep = true;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keep;
        bool active = true;
        public string tag = "Untagged";
        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            transform = types.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Engine.objects.Add(this);
            foreach (Type t in types.Where(t => !typeof(Transform).IsAssignableFrom(t))) AddComponent(t);
        }

        public void SetActive(bool value)
        {
            active = value;
            if (value) Engine.AwakeTree(this);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type t)
        {
            Component c = (Component)Activator.CreateInstance(t);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour mb && !Engine.building && activeInHierarchy) Engine.Awake(mb);
            return c;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
        public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

        internal void DestroyTree()
        {
            foreach (Transform child in transform.children.ToList()) child.gameObject.DestroyTree();
            destroyed = true;
            transform.parent?.children.Remove(transform);
            foreach (Component c in components) { c.destroyed = true; Engine.StopRoutines(c); }
            Engine.objects.Remove(this);
        }

        // Find takes a name, or a path such as Parent/Child, among active objects.
        public static GameObject Find(string path) { return Engine.Find(path, false); }

        /// <summary>
        /// A tag that no object carries gives null here; Unity throws for a tag that is not defined
        /// in the project.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
        }

        public override string ToString() { return name + (activeInHierarchy ? "" : " (inactive)"); }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }

        // The object itself first, then its active children, depth first.
        public T[] GetComponentsInChildren<T>()
        {
            List<T> found = new List<T>();
            Collect(transform, found);
            return found.ToArray();
        }

        static void Collect<T>(Transform t, List<T> found)
        {
            if (!t.gameObject.activeSelf) return;
            found.AddRange(t.gameObject.components.OfType<T>());
            foreach (Transform child in t.children) Collect(child, found);
        }
    }

    public class Behaviour : Component
    {
        bool on = true;
        /// <summary>
        /// Setting enabled only stores the flag here; Unity also calls OnEnable or OnDisable on a
        /// script whose object is active.
        /// </summary>
        public bool enabled { get { return on; } set { on = value; } }
        public override string ToString() { return GetType().Name + (enabled ? "" : " (disabled)"); }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void StartCoroutine(string methodName) { Engine.StartRoutine(this, methodName); }
        public void StopCoroutine(string methodName) { Engine.StopRoutines(this, methodName); }
        public void StopAllCoroutines() { Engine.StopRoutines(this); }
        public static void print(object message) { Console.WriteLine(message); }

        // A game script shows whether it is enabled and its public number, bool and string fields.
        public override string ToString()
        {
            IEnumerable<string> fields = GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
                .Where(f => f.FieldType.IsPrimitive || f.FieldType == typeof(string))
                .Select(f => f.Name + "=" + f.GetValue(this));
            return base.ToString() + ": " + string.Join(", ", fields);
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;

        public Transform root { get { return parent == null ? this : parent.root; } }

        // Setting the parent keeps the world pose.
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 p = position;
                Quaternion r = rotation;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = p;
                rotation = r;
            }
        }

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
            set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
        }

        public Quaternion rotation
        {
            get { return parent == null ? localRotation : parent.rotation * localRotation; }
            set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
        }

        public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 right { get { return rotation * Vector3.right; } }
        public Vector3 up { get { return rotation * Vector3.up; } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public void Rotate(float x, float y, float z) { localRotation = localRotation * Quaternion.Euler(x, y, z); }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }

        public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position, Vector3.up); }

        public override string ToString() { return GetType().Name + ": position " + position + ", angles " + eulerAngles; }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
        public Vector2 pivot = new Vector2(0.5f, 0.5f);
        public Vector2 offsetMin, offsetMax;
        /// <summary>
        /// The rect here starts at 0, 0 and is sized by sizeDelta alone, where Unity places it
        /// relative to the pivot and also sizes it with the anchors.
        /// </summary>
        public Rect rect { get { return new Rect(0, 0, sizeDelta.x, sizeDelta.y); } }

        public override string ToString()
        {
            return base.ToString() + ", size " + sizeDelta + ", pivot " + pivot + ", offsets " + offsetMin + " " + offsetMax;
        }
    }
}
