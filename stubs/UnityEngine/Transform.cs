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
        public Quaternion localRotation { get { return Quaternion.Euler(le); } set { localEulerAngles = value.eulerAngles; } }
        public Quaternion rotation { get { return Quaternion.Euler(eulerAngles); } set { eulerAngles = value.eulerAngles; } }
        public Vector3 eulerAngles
        {
            get { return parentT is null ? le : Norm(parentT.eulerAngles + le); }
            set { localEulerAngles = parentT is null ? value : value - parentT.eulerAngles; }
        }
        public Vector3 lossyScale { get { return parentT is null ? ls : Vector3.Scale(parentT.lossyScale, ls); } }
        public Vector3 position
        {
            get { return parentT is null ? lp : parentT.position + Vector3.Scale(parentT.lossyScale, lp); }
            set { lp = parentT is null ? value : Div(value - parentT.position, parentT.lossyScale); }
        }

        static float Wrap(float a) { a %= 360f; return a < 0 ? a + 360f : a; }
        static Vector3 Norm(Vector3 v) { return new Vector3(Wrap(v.x), Wrap(v.y), Wrap(v.z)); }
        static float Div(float a, float b) { return b == 0f ? 0f : a / b; }
        static Vector3 Div(Vector3 a, Vector3 b) { return new Vector3(Div(a.x, b.x), Div(a.y, b.y), Div(a.z, b.z)); }

        public void Rotate(float xAngle, float yAngle, float zAngle) { localEulerAngles = le + new Vector3(xAngle, yAngle, zAngle); }
        public void Rotate(Vector3 eulers) { Rotate(eulers.x, eulers.y, eulers.z); }
        public void Translate(Vector3 translation) { position = position + translation; }

        public Transform parent { get { return parentT; } set { SetParent(value, false); } }
        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (ReferenceEquals(p, parentT) || destroyed) return;
            for (Transform t = p; t is not null; t = t.parentT) if (ReferenceEquals(t, this)) return;
            Vector3 wp = position, ws = lossyScale, we = eulerAngles;
            Engine.ChangeActivation(go, () =>
            {
                if (parentT is not null) parentT.children.Remove(this);
                else if (go.inScene) Engine.Roots.Remove(go);
                parentT = p;
                if (p is not null)
                {
                    p.children.Add(this);
                    if (p.go.inScene != go.inScene) Engine.SetInScene(go, p.go.inScene);
                }
                else if (go.inScene) Engine.Roots.Add(go);
            });
            if (worldPositionStays)
            {
                position = wp;
                eulerAngles = we;
                ls = p is null ? ws : Div(ws, p.lossyScale);
            }
        }

        public Transform root { get { Transform t = this; while (t.parentT is not null) t = t.parentT; return t; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        public bool IsChildOf(Transform p) { for (Transform t = this; t is not null; t = t.parentT) if (ReferenceEquals(t, p)) return true; return false; }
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
