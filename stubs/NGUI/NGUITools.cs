// Stand-in for the NGUI plug-in: NGUITools, helpers that add children, widgets and sprites.
using UnityEngine;

public static class NGUITools
{
    public static GameObject AddChild(GameObject parent)
    {
        GameObject go = new GameObject();
        Attach(go, parent);
        return go;
    }

    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = (GameObject)Object.Instantiate(prefab);
        Attach(go, parent);
        return go;
    }

    /// <summary>
    /// Unlike NGUI, whose AddChild also gives the child its parent's layer, this stub leaves the
    /// new object's layer unchanged.
    /// </summary>
    static void Attach(GameObject go, GameObject parent)
    {
        if (parent == null) return;
        Transform t = go.transform;
        t.parent = parent.transform;
        t.localPosition = Vector3.zero;
        t.localEulerAngles = Vector3.zero;
        t.localScale = Vector3.one;
    }

    public static T AddWidget<T>(GameObject go) where T : UIWidget
    {
        int depth = 0;
        foreach (UIWidget w in go.GetComponentsInChildren<UIWidget>()) if (w.depth >= depth) depth = w.depth + 1;
        GameObject child = AddChild(go);
        string name = typeof(T).Name;
        child.name = name.StartsWith("UI") ? name.Substring(2) : name;
        T widget = child.AddComponent<T>();
        widget.depth = depth;
        return widget;
    }

    public static UISprite AddSprite(GameObject go, UIAtlas atlas, string spriteName)
    {
        UISprite sprite = AddWidget<UISprite>(go);
        sprite.atlas = atlas;
        sprite.spriteName = spriteName;
        return sprite;
    }

    public static void Destroy(Object obj)
    {
        if (!obj) return;
        GameObject go = obj as GameObject;
        if (go != null) go.transform.parent = null;
        Object.Destroy(obj);
    }
}
