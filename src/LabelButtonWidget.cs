/*
 * Adds text to the image button: a main label, a superscript and a corner mark, set from i18n
 * string ids or raw strings. It also enables and disables through the UIButton on the same object,
 * greying the label when asked.
 */
using UnityEngine;

public class LabelButtonWidget : ImageButtonWidget
{
    public UILabel label;
    public UILabel labelSuperscript;
    public UILabel labelMark;

    public void SetLabel(int labelId)
    {
        SetLabel(i18n.GetString(labelId));
    }

    public void SetLabel(string label)
    {
        this.label.text = label;
    }

    public void SetLabelSize(int size)
    {
        label.fontSize = size;
    }

    public void SetSuperscriptLabel(int labelId)
    {
        labelSuperscript.text = i18n.GetString(labelId);
    }

    // the corner mark with the count of what waits behind the button (none at 0)
    public void SetMarkValue(int value, Vector3 offset, int type)
    {
        // At zero or below the mark text is emptied rather than the label hidden.
        labelMark.text = value > 0 ? value.ToString() : string.Empty;
        labelMark.transform.localPosition = offset;
    }

    // changeColor: greyed while disabled
    public void Enabled(bool changeColor = true)
    {
        SetEnabled(true, changeColor);
    }

    public void Disabled(bool changeColor = true)
    {
        SetEnabled(false, changeColor);
    }

    private void SetEnabled(bool enabled, bool changeColor)
    {
        UIButton button = GetComponent<UIButton>();
        // A UIButton is added on first use when the object lacks one, so enabling works on any
        // button prefab.
        if (null == button)
        {
            button = gameObject.AddComponent<UIButton>();
        }
        button.isEnabled = enabled;
        if (changeColor)
        {
            label.color = enabled ? Color.white : Color.gray;
        }
    }
}
