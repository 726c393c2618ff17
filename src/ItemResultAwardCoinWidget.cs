/*
 * Appends one line of label and value text under the parent, below the lines already there.
 */
using UnityEngine;

// a line of the coin award: what for, and how much
public class ItemResultAwardCoinWidget : AbstractWidget
{
    public UILabel labelName;
    public UILabel labelValue;

    public static void Create(GameObject parent, string label, string value)
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load("Prefab/Component/ItemResultAwardCoin"));
        // The child count is read before the new line is parented, so each line goes under the
        // earlier ones; a third line, with two children present, sits at y = -80.
        int index = parent.transform.childCount;
        obj.transform.parent = parent.transform;
        obj.transform.localPosition = new Vector3(0, -40 * index, 0);
        obj.transform.localScale = Vector3.one;

        ItemResultAwardCoinWidget item = obj.GetComponent<ItemResultAwardCoinWidget>();
        item.labelName.text = label;
        item.labelValue.text = value;
    }
}
