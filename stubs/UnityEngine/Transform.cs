// Stand-in for the Unity engine (UnityEngine), headless: Transform, the parent/children tree and positions (rotation kept as angles only).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Transform : Component, IEnumerable
    {
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 lp, le, ls = Vector3.one;

        internal Transform() { }

        public Vector3 localPosition { get { return lp; } set { lp = value; } }
        public Vector3 localScale { get { return ls; } set { ls = value; } }
        public Vector3 localEulerAngles { get { return le; } set { le = Norm(value); } }
        public Vector3 lossyScale { get { return parentT is null ? ls : Vector3.Scale(parentT.lossyScale, ls); } }
        public Vector3 position
        {
            // World position here adds the parent's lossy scale times the local position and
            // applies no rotation, unlike Unity, which also turns the offset by the parents'
            // rotations.
            get { return parentT is null ? lp : parentT.position + Vector3.Scale(parentT.lossyScale, lp); }
            set { lp = parentT is null ? value : Div(value - parentT.position, parentT.lossyScale); }
        }

        static float Wrap(float a) { a %= 360f; return a < 0 ? a + 360f : a; }
        static Vector3 Norm(Vector3 v) { return new Vector3(Wrap(v.x), Wrap(v.y), Wrap(v.z)); }
        static float Div(float a, float b) { return b == 0f ? 0f : a / b; }
        static Vector3 Div(Vector3 a, Vector3 b) { return new Vector3(Div(a.x, b.x), Div(a.y, b.y), Div(a.z, b.z)); }

        /// <summary>
        /// Angles are added axis by axis here, unlike Unity, which composes the turn as a
        /// quaternion in local space, so multi-axis turns can differ.
        /// </summary>
        public void Rotate(float xAngle, float yAngle, float zAngle) { localEulerAngles = le + new Vector3(xAngle, yAngle, zAngle); }

        public Transform parent
        {
            get { return parentT; }
            set
            {
                if (ReferenceEquals(value, parentT) || destroyed) return;
                for (Transform t = value; t is not null; t = t.parentT) if (ReferenceEquals(t, this)) return;
                Engine.ChangeActivation(go, () =>
                {
                    if (parentT is not null) parentT.children.Remove(this);
                    else if (go.inScene) Engine.Roots.Remove(go);
                    parentT = value;
                    if (value is not null)
                    {
                        value.children.Add(this);
                        if (value.go.inScene != go.inScene) Engine.SetInScene(go, value.go.inScene);
                    }
                    else if (go.inScene) Engine.Roots.Add(go);
                });
            }
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                Transform next = null;
                foreach (Transform c in t.children) if (c.name == part) { next = c; break; }
                if (next is null) return null;
                t = next;
            }
            return t;
        }
        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
    }
}
