using UnityEngine;
using System.Collections.Generic;

public class AbstractWidget : MonoBehaviour
{
    public bool needAdapt;
    protected GameObject cachedGameObject;

    public virtual void Start()
    {
        AdaptView();
    }

    // a widget that follows the screen's ratio (Welcome sets it)
    public void AdaptView()
    {
        if (needAdapt)
        {
            transform.localScale = new Vector3(Constant.ratioWidth, Constant.ratioHeight, 1f);
        }
    }

    // a guide's step on this widget: its parts (all, or those named) above the guide's mask at depth, the arrow
    // (direction 0: none) with the tip, and a click on it (the guide's ItemGuide) that goes to del
    public void ShowGuide(List<string> buttonList, int depth, int direction = 0, int? tipId = null, UIEventListener.VoidDelegate del = null, params Vector3[] offsets)
    {
        ItemGuideWidget.Create(this, buttonList, depth, direction, tipId, del, offsets);
    }

    // the guide's ItemGuide goes and the parts go back under the mask
    public void HideGuide(List<string> buttonList, int depth)
    {
        foreach (ItemGuideWidget item in GetComponentsInChildren<ItemGuideWidget>(true))
        {
            if (item.Obj2Guide == gameObject)
            {
                item.gameObject.SetActive(false);
                Destroy(item.gameObject);
            }
        }
    }

    // the widget's own click, for the guide that took it over
    public void DelClick(GameObject button)
    {
        UIEventListener listener = GetComponent<UIEventListener>();
        if (null != listener && null != listener.onClick)
        {
            listener.onClick(gameObject);
        }
    }

    public void Remove()
    {
        Destroy(gameObject);
    }
}
