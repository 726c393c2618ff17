// Stand-in for the Unity engine (UnityEngine), headless: Object, the base of everything the engine owns.
using System;

namespace UnityEngine
{
    public class Object
    {
        string objName = "";
        internal bool destroyed;

        public virtual string name { get { return objName; } set { objName = value ?? ""; } }

        internal static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
        public static implicit operator bool(Object exists) { return Alive(exists); }
        /// <summary>
        /// Equals is not overridden in this stub, so it stays reference identity, unlike Unity,
        /// whose Equals agrees with this operator on destroyed objects.
        /// </summary>
        public static bool operator ==(Object a, Object b)
        {
            bool la = Alive(a), lb = Alive(b);
            if (!la || !lb) return la == lb;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static void Destroy(Object obj) { Engine.DestroyLater(obj); }
        public static void Destroy(Object obj, float t)
        {
            if (t <= 0f) Engine.DestroyLater(obj);
            else Engine.DestroyAfter(obj, t);
        }
        public static void DestroyImmediate(Object obj) { Engine.DestroyNow(obj); }

        public static Object Instantiate(Object original) { return Cloner.Instantiate(original); }
        public static T Instantiate<T>(T original) where T : Object { return (T)Cloner.Instantiate(original); }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in Engine.SceneObjects(true))
            {
                if (go is T g) return g;
                foreach (Component c in go.components)
                    if (c is T t && Alive(c)) return t;
            }
            return null;
        }
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
}
