using UnityEngine;

public class DialogBaseWidget : AbstractWidget
{
    public void Show()
    {
        throw new System.NotImplementedException();
    }

    public void Hide()
    {
        throw new System.NotImplementedException();
    }

    public void SetTitle(string title)
    {
        throw new System.NotImplementedException();
    }
}
