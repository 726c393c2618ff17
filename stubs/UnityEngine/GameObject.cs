// Stand-in for the Unity engine (UnityEngine), headless: GameObject, a named node holding components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeFlag = true, inScene, dying;
        string tagName = "Untagged";
        readonly Transform tr;

        public GameObject() : this("New Game Object", true) { }
        public GameObject(string name) : this(name, true) { }
        internal GameObject(string name, bool scene)
        {
            this.name = name;
            tr = new Transform();
            tr.go = this;
            components.Add(tr);
            if (scene) { inScene = true; Engine.Roots.Add(this); }
        }

        public Transform transform { get { return tr; } }
        /// <summary>
        /// Any string is accepted as a tag here, and null or empty turns into Untagged; Unity
        /// throws when a tag that is not defined in the project is assigned.
        /// </summary>
        public string tag { get { return tagName; } set { tagName = string.IsNullOrEmpty(value) ? "Untagged" : value; } }
        public bool activeSelf { get { return activeFlag; } }
        public bool activeInHierarchy { get { return inScene && !destroyed && ActiveChain; } }
        internal bool ActiveChain { get { return activeFlag && (tr.parentT is null || tr.parentT.go.ActiveChain); } }

        public void SetActive(bool value)
        {
            if (value == activeFlag || destroyed) return;
            Engine.ChangeActivation(this, () => activeFlag = value);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components) if (c is T t) return t;
            return default(T);
        }
        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (type.IsInstanceOfType(c)) return c;
            return null;
        }
        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            foreach (Component c in components) if (c is T t) list.Add(t);
            return list.ToArray();
        }
        public T GetComponentInChildren<T>(bool includeInactive)
        {
            T[] all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default(T);
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> list = new List<T>();
            Collect(this, includeInactive, list);
            return list.ToArray();
        }
        static void Collect<T>(GameObject go, bool includeInactive, List<T> list)
        {
            if (!includeInactive && !go.ActiveChain) return;
            foreach (Component c in go.components) if (c is T t) list.Add(t);
            foreach (Transform child in go.tr.children) Collect(child.go, includeInactive, list);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type componentType)
        {
            Component c = AddRaw(componentType);
            Engine.Attached(c);
            return c;
        }
        internal Component AddRaw(Type componentType)
        {
            if (componentType == typeof(Transform)) return tr;
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.go = this;
            components.Add(c);
            return c;
        }

        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws for an
        /// undefined tag.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in Engine.SceneObjects(true)) if (go.tagName == tag) return go;
            return null;
        }
        public void SendMessage(string methodName, object value)
        {
            foreach (Component c in GetComponents<Component>()) if (c is MonoBehaviour b) Engine.Send(b, methodName, value);
        }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> list = new List<GameObject>();
            foreach (GameObject go in Engine.SceneObjects(true)) if (go.tagName == tag) list.Add(go);
            return list.ToArray();
        }
        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
                foreach (GameObject root in Engine.Roots.ToArray())
                {
                    if (root.name != parts[0] || !root.activeInHierarchy) continue;
                    Transform t = root.transform.Find(parts[1]);
                    if (t is not null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            foreach (GameObject go in Engine.SceneObjects(true)) if (go.name == name) return go;
            return null;
        }
    }
}
