using UnityEngine;

public class ProgressContinuousWidget : AbstractWidget
{
    public void Init(string label, float fullValue)
    {
        throw new System.NotImplementedException();
    }

    public void ResetLength(float fullValue, int width)
    {
        throw new System.NotImplementedException();
    }

    public void SetValue(float value)
    {
        throw new System.NotImplementedException();
    }

    public void SetValue(float value, string format)
    {
        throw new System.NotImplementedException();
    }

    public void SetValue(float value, float fullValue, string format)
    {
        throw new System.NotImplementedException();
    }

    protected void SetLabelItem(string label)
    {
        throw new System.NotImplementedException();
    }

    public void Hide()
    {
        throw new System.NotImplementedException();
    }
}
