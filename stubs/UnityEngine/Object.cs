// A plain stand-in for the Unity engine's objects, not a rebuild: a scene is a list of root
// GameObjects, each with its components and a Transform that holds its children in order.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Copies the whole hierarchy under parent; a copied field that points into the original
        /// hierarchy points at the copy.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            var copies = new Dictionary<object, object>();
            GameObject copy = Copy(original, parent, copies);
            foreach (var pair in copies)
                if (pair.Key is Component from && !(from is Transform))
                    CopyFields(from, (Component)pair.Value, copies);
            return copy;
        }

        static GameObject Copy(GameObject original, Transform parent, Dictionary<object, object> copies)
        {
            // The copy keeps the original's name; Unity's Instantiate appends "(Clone)".
            GameObject copy = new GameObject(original.name);
            copy.transform.SetParent(parent);
            copy.SetActive(original.activeSelf);
            copies[original] = copy;
            copies[original.transform] = copy.transform;
            foreach (Component c in original.components)
                copies[c] = copy.AddComponent(c.GetType());
            foreach (Transform child in original.transform.children)
                Copy(child.gameObject, copy.transform, copies);
            return copy;
        }

        static void CopyFields(Component from, Component to, Dictionary<object, object> copies)
        {
            // Every instance field is copied, private and unserialized ones too, and references to
            // things outside the hierarchy are shared; Unity copies only serialized fields.
            var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(flags))
                {
                    object v = f.GetValue(from);
                    f.SetValue(to, v != null && copies.TryGetValue(v, out object copy) ? copy : v);
                }
        }

        // The object and its children leave the scene at once.
        public static void Destroy(GameObject obj)
        {
            // Unity delays destruction until after the current frame's updates, and its destroyed
            // objects compare equal to null; neither holds here.
            obj.transform.Detach();
        }

        public static void DontDestroyOnLoad(GameObject target)
        {
            target.kept = true;
        }
    }

    public class GameObject : Object
    {
        public string name;
        public Transform transform;
        public List<Component> components = new List<Component>();
        public bool kept;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            Engine.roots.Add(this);
        }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get
            {
                Transform p = transform.parent;
                return active && (p == null ? Engine.roots.Contains(this) : p.gameObject.activeInHierarchy);
            }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            // Unity runs Awake at once when a component is added to an active object; here Awake
            // waits for Engine.RunFrame.
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>()
        {
            // The Transform is not in components, so GetComponent<Transform>() gives null here,
            // unlike Unity.
            foreach (Component c in components)
                if (c is T found)
                    return found;
            return default(T);
        }

        // The first active object of that name in the loaded scene, or null.
        public static GameObject Find(string name)
        {
            foreach (GameObject g in Engine.Active())
                if (g.name == name)
                    return g;
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        public bool started;
    }

    public class Transform : Component
    {
        public List<Transform> children = new List<Transform>();
        Transform up;

        public Transform parent { get { return up; } }
        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform p)
        {
            Detach();
            up = p;
            if (p == null)
                Engine.roots.Add(gameObject);
            else
                p.children.Add(this);
        }

        internal void Detach()
        {
            if (up == null)
                Engine.roots.Remove(gameObject);
            else
                up.children.Remove(this);
            up = null;
        }
    }
}
