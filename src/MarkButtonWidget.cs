using UnityEngine;

public class MarkButtonWidget : AbstractWidget
{
    public void SetDelegate(UIEventListener.VoidDelegate del)
    {
        throw new System.NotImplementedException();
    }

    public void Hide()
    {
        throw new System.NotImplementedException();
    }

    public void SetIcon(string spriteName)
    {
        throw new System.NotImplementedException();
    }

    public void SetLabel(int labelId)
    {
        throw new System.NotImplementedException();
    }

    public void SetLabelSub(int labelId)
    {
        throw new System.NotImplementedException();
    }

    public void SetLabelSub(string label)
    {
        throw new System.NotImplementedException();
    }

    public void SetMarkValue(int value)
    {
        throw new System.NotImplementedException();
    }
}
