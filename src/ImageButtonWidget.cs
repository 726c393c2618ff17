using UnityEngine;

public class ImageButtonWidget : AbstractWidget
{
    public void SetDelegate(UIEventListener.VoidDelegate del)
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
}
