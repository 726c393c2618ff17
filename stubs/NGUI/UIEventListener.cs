// Stand-in for the NGUI plug-in: UIEventListener, the per-object click delegate.
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);

    public VoidDelegate onClick;

    // A click as NGUI delivers it: none reaches an inactive object or a disabled button.
    public void Click()
    {
        if (!gameObject.activeInHierarchy) return;
        UIButton button = GetComponent<UIButton>();
        if (button != null && !button.isEnabled) return;
        if (onClick != null) onClick(gameObject);
    }

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        return listener != null ? listener : go.AddComponent<UIEventListener>();
    }
}
