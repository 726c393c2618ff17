using UnityEngine;

public class LabelButtonWidget : AbstractWidget
{
    public void SetDelegate(UIEventListener.VoidDelegate del)
    {
        throw new System.NotImplementedException();
    }

    public void SetLabel(int labelId)
    {
        throw new System.NotImplementedException();
    }

    public void SetLabel(string label)
    {
        throw new System.NotImplementedException();
    }

    public void SetLabelSize(int size)
    {
        throw new System.NotImplementedException();
    }

    public void SetSuperscriptLabel(int labelId)
    {
        throw new System.NotImplementedException();
    }

    public void SetMarkValue(int value, Vector3 offset, int type)
    {
        throw new System.NotImplementedException();
    }

    public void Show()
    {
        throw new System.NotImplementedException();
    }

    public void Hide()
    {
        throw new System.NotImplementedException();
    }

    public void Enabled(bool flag = true)
    {
        throw new System.NotImplementedException();
    }

    public void Disabled(bool flag = true)
    {
        throw new System.NotImplementedException();
    }
}
