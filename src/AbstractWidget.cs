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
    // (direction 0: none) with the tip, and a click on it (the guide's ItemGuide) that then goes to del
    public void ShowGuide(List<string> buttonList, int depth, int direction = 0, int? tipId = null, UIEventListener.VoidDelegate del = null, params Vector3[] offsets)
    {
        ItemGuideWidget.Create(this, buttonList, depth, direction, tipId, del, offsets);
    }

    public void HideGuide(List<string> buttonList, int depth)
    {
        foreach (ItemGuideWidget item in GetComponentsInChildren<ItemGuideWidget>(true))
        {
            if (item.Obj2Guide == gameObject)
            {
                DelClick(item.gameObject);
            }
        }
    }

    // the guide's click is done: its ItemGuide goes and the parts go back under the mask
    public void DelClick(GameObject button)
    {
        button.SetActive(false);
        Destroy(button);
    }

    public void Remove()
    {
        Destroy(gameObject);
    }
}
