using System.Collections.Generic;
using UnityEngine;

// what a guide shows on a widget (Obj2Guide): its parts raised above the guide's mask, the arrow with the tip, and
// the click that goes to the guide (which does the widget's own by DelClick)
public class ItemGuideWidget : AbstractWidget
{
    public GameObject Obj2Guide;
    public UISprite imgArrow;
    public UILabel labelTip;

    private readonly Dictionary<UIWidget, int> depths = new Dictionary<UIWidget, int>();

    // buttonList: the names of the parts to raise, null for all; direction 0: no arrow; offsets: arrow, tip
    public static void Create(AbstractWidget widget, List<string> buttonList, int depth, int direction, int? tipId, UIEventListener.VoidDelegate del, Vector3[] offsets)
    {
        UIWidget[] parts = widget.GetComponentsInChildren<UIWidget>();
        GameObject obj = (GameObject)Instantiate(Resources.Load("Prefab/Component/ItemGuide"));
        obj.transform.parent = widget.transform;
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localScale = Vector3.one;

        ItemGuideWidget item = obj.GetComponent<ItemGuideWidget>();
        item.Obj2Guide = widget.gameObject;
        foreach (UIWidget part in parts)
        {
            if (null == buttonList || buttonList.Contains(part.name))
            {
                item.depths[part] = part.depth;
                part.depth += depth + 1;
            }
        }
        item.imgArrow.depth = depth + 2;
        item.labelTip.depth = depth + 2;
        item.imgArrow.gameObject.SetActive(direction > 0);
        item.imgArrow.transform.localEulerAngles = new Vector3(0f, 0f, 90f * direction);
        item.labelTip.text = tipId.HasValue ? i18n.GetString(tipId.Value) : string.Empty;
        if (offsets.Length > 1)
        {
            item.imgArrow.transform.localPosition = offsets[0];
            item.labelTip.transform.localPosition = offsets[1];
        }
        UIEventListener.Get(obj).onClick = del;
    }

    private void OnDestroy()
    {
        foreach (KeyValuePair<UIWidget, int> pair in depths)
        {
            if (pair.Key)
            {
                pair.Key.depth = pair.Value;
            }
        }
    }
}
