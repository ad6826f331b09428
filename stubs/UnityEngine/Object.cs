// Stand-in for the Unity engine (UnityEngine): not the engine, only the members this project
// calls, written from its callers. Object, GameObject, Component, Behaviour and Transform.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        // `if (obj)` is false for null and for destroyed objects, as in Unity.
        public static implicit operator bool(Object obj)
        {
            // Only this conversion notices destruction. == is not overloaded, so a destroyed
            // object still compares unequal to null here, whereas Unity's == reports it equal to
            // null.
            return !ReferenceEquals(obj, null) && !obj.destroyed;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = original as GameObject;
            if (source == null)
            {
                Component component = (Component)original;
                GameObject copy = Clone(component.gameObject, null);
                copy.transform.position = position;
                copy.transform.rotation = rotation;
                return copy.GetComponent(component.GetType());
            }
            GameObject clone = Clone(source, null);
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return clone;
        }

        static GameObject Clone(GameObject source, Transform parent)
        {
            GameObject copy = new GameObject(parent == null ? source.name + "(Clone)" : source.name, false);
            copy.layer = source.layer;
            copy.activeSelf = source.activeSelf;
            if (parent != null)
            {
                copy.transform.parent = parent;
            }
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.rotation = source.transform.rotation;
            foreach (Component component in source.components)
            {
                if (!(component is Transform))
                {
                    copy.Attach(component.CloneFor(copy));
                }
            }
            foreach (Transform child in source.transform.children)
            {
                Clone(child.gameObject, copy.transform);
            }
            copy.Register();
            return copy;
        }

        public static void Destroy(Object obj, float t)
        {
            Engine.ScheduleDestroy(obj, t);
        }

        public static void Destroy(Object obj)
        {
            Engine.ScheduleDestroy(obj, 0f);
        }

        public override string ToString()
        {
            // This gives the bare name. Unity's Object.ToString adds the type in brackets, as in
            // "Cube (UnityEngine.GameObject)".
            return name;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        readonly Transform ownTransform;
        internal bool registered;

        public int layer;
        public bool activeSelf { get; internal set; }

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool register)
        {
            this.name = name;
            activeSelf = true;
            ownTransform = new Transform();
            Attach(ownTransform);
            if (register)
            {
                Register();
            }
        }

        internal void Register()
        {
            if (registered)
            {
                return;
            }
            registered = true;
            Engine.objects.Add(this);
            foreach (Transform child in transform.children)
            {
                child.gameObject.Register();
            }
            Engine.Refresh(this);
        }

        internal void Attach(Component component)
        {
            component.owner = this;
            components.Add(component);
        }

        public Transform transform { get { return ownTransform; } }

        public bool activeInHierarchy
        {
            get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value)
            {
                return;
            }
            activeSelf = value;
            Engine.Refresh(this);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            Attach(component);
            if (registered)
            {
                Engine.Refresh(this);
            }
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component component in components)
            {
                if (component is T match)
                {
                    found.Add(match);
                }
            }
            return found.ToArray();
        }

        public Component GetComponent(Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        // The object itself, then its children depth first; only objects active in the hierarchy.
        public T GetComponentInChildren<T>()
        {
            T[] found = GetComponentsInChildren<T>();
            return found.Length > 0 ? found[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>()
        {
            List<T> found = new List<T>();
            Collect(this, found);
            return found.ToArray();
        }

        static void Collect<T>(GameObject gameObject, List<T> found)
        {
            if (!gameObject.activeInHierarchy)
            {
                return;
            }
            foreach (Component component in gameObject.components)
            {
                if (component is T match)
                {
                    found.Add(match);
                }
            }
            foreach (Transform child in gameObject.transform.children)
            {
                Collect(child.gameObject, found);
            }
        }
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }

        public override string name { get { return owner.name; } set { owner.name = value; } }

        public T GetComponent<T>() { return owner.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return owner.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return owner.GetComponentsInChildren<T>(); }

        internal virtual Component CloneFor(GameObject copy)
        {
            // MemberwiseClone copies every field, private ones included, and shares every list,
            // array or other reference with the original. A reference to an object inside the
            // copied hierarchy therefore still points at the original. Unity's Instantiate copies
            // only serialized fields, gives arrays and lists their own copies, and redirects such
            // references to the clones.
            Component clone = (Component)MemberwiseClone();
            clone.owner = copy;
            return clone;
        }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value)
                {
                    return;
                }
                isEnabled = value;
                if (owner != null)
                {
                    Engine.Refresh(owner);
                }
            }
        }
    }

    // Positions only: a child's position is its parent's position plus its localPosition. Rotation
    // is kept per transform and is not inherited; there is no scale.
    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Quaternion rotation = Quaternion.identity;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                if (parentTransform != null)
                {
                    parentTransform.children.Remove(this);
                }
                parentTransform = value;
                if (value != null)
                {
                    value.children.Add(this);
                }
                position = world;
                if (gameObject.registered)
                {
                    Engine.Refresh(gameObject);
                }
            }
        }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 direction = worldPosition - position;
            if (direction.sqrMagnitude < 1e-10f)
            {
                return;
            }
            float yaw = Mathf.Atan2(direction.x, direction.z) * Mathf.Rad2Deg;
            float pitch = -(float)Math.Asin(direction.normalized.y) * Mathf.Rad2Deg;
            rotation = Quaternion.Euler(pitch, yaw, 0f);
        }

        internal override Component CloneFor(GameObject copy)
        {
            throw new InvalidOperationException("A transform is created with its object.");
        }
    }
}
