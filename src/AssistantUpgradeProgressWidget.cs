/*
 * Adds an item icon to the continuous progress bar used on the assistant upgrade screen.
 */
using UnityEngine;

public class AssistantUpgradeProgressWidget : ProgressContinuousWidget {

    public UISprite imgItem;

    /// <summary>
    /// Sets the base bar's label and full value, then the icon sprite name.
    /// </summary>
    public void Init(string imgItem, string itemStr, float fullVal) {
        this.Init(itemStr, fullVal);
        this.imgItem.spriteName = imgItem;
    }

    /// <summary>
    /// Sets only the label, so no full value or icon is given here.
    /// </summary>
    public void Init(string itemStr) {
        this.SetLabelItem(itemStr);
    }
}
