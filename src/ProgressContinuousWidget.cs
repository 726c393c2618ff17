using UnityEngine;

// A performance bar: its background is as long as the full value, the bar as the value.
public class ProgressContinuousWidget : AbstractWidget
{
    public UILabel labelName;
    public UILabel labelValue;
    public UISprite imgBackground;
    public UISprite imgProgress;

    private float fullValue = 1f;

    public void Init(string label, float fullValue)
    {
        labelName.text = label;
        this.fullValue = fullValue;
    }

    public void ResetLength(float fullValue, int width)
    {
        this.fullValue = fullValue;
        imgBackground.width = width;
    }

    public void SetValue(float value)
    {
        SetValue(value, "{0:F0}");
    }

    public void SetValue(float value, string format)
    {
        SetValue(value, 0f, format);
    }

    // baseValue is added to the value shown, not to the bar
    public void SetValue(float value, float baseValue, string format)
    {
        imgProgress.width = fullValue > 0f ? (int)(imgBackground.width * Mathf.Clamp01(value / fullValue)) : 0;
        labelValue.text = string.Format(format, baseValue + value);
    }

    protected void SetLabelItem(string label)
    {
        labelName.text = label;
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
