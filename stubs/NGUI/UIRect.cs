// Stand-in for the NGUI plug-in: UIRect, the base of widgets and panels.
using UnityEngine;

public class UIRect : MonoBehaviour
{
    float mAlpha = 1f;

    public GameObject cachedGameObject { get { return gameObject; } }
    public Transform cachedTransform { get { return transform; } }
    public virtual float alpha { get { return mAlpha; } set { mAlpha = value; } }
}
