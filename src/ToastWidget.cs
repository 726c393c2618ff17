/*
 * Creates the Toast prefab under the object tagged PanelRoot, or under a given parent, sets its
 * text and schedules it to be destroyed after TIME_SHOW seconds.
 */
using UnityEngine;

// a short message that goes away by itself
public class ToastWidget : AbstractWidget
{
    private const float TIME_SHOW = 2f;

    public UILabel labelMsg;

    // returns the time it shows
    public static float Toast(string msg)
    {
        return Toast(GameObject.FindGameObjectWithTag("PanelRoot"), msg);
    }

    public static float Toast(GameObject parent, string msg)
    {
        GameObject go = (GameObject)Object.Instantiate(Resources.Load("Prefab/Component/Toast"));
        // With no parent the toast stays at the scene root, and the position and scale set below
        // then act as world values.
        if (null != parent)
        {
            go.transform.parent = parent.transform;
        }
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        go.GetComponent<ToastWidget>().labelMsg.text = msg;
        Destroy(go, TIME_SHOW);
        return TIME_SHOW;
    }
}
