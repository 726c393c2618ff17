/*
 * Fills an image button's icon, label, sub-label and count mark, taking text as i18n string ids
 * or, for the sub-label, also as a raw string.
 */
using UnityEngine;

public class MarkButtonWidget : ImageButtonWidget
{
    public UISprite icon;
    public UILabel label;
    public UILabel labelSub;
    public UILabel labelMark;

    public void SetIcon(string spriteName)
    {
        icon.spriteName = spriteName;
    }

    public void SetLabel(int labelId)
    {
        label.text = i18n.GetString(labelId);
    }

    public void SetLabelSub(int labelId)
    {
        SetLabelSub(i18n.GetString(labelId));
    }

    public void SetLabelSub(string label)
    {
        labelSub.text = label;
    }

    public void SetMarkValue(int value)
    {
        // No mark text at zero or below.
        labelMark.text = value > 0 ? value.ToString() : string.Empty;
    }
}
