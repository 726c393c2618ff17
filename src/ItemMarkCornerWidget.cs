/*
 * A small numbered corner mark: Create places the prefab under a parent at a given position and
 * depth, and SetValue writes the number.
 */
using UnityEngine;

public class ItemMarkCornerWidget : AbstractWidget
{
    public UISprite background;
    public UILabel labelValue;

    public void SetValue(int value)
    {
        labelValue.text = value.ToString();
    }

    public static ItemMarkCornerWidget Create(GameObject parent, Vector3 position, int depth)
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load("Prefab/Component/ItemMarkCorner"));
        obj.transform.parent = parent.transform;
        obj.transform.localPosition = position;
        obj.transform.localScale = new Vector3(1, 1, 1);

        ItemMarkCornerWidget widget = obj.GetComponent<ItemMarkCornerWidget>();
        widget.background.depth = depth;
        // The label goes one above the background, so the number draws over it.
        widget.labelValue.depth = depth + 1;
        return widget;
    }
}
