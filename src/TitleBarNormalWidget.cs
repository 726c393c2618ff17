using UnityEngine;

public class TitleBarNormalWidget : AbstractWidget
{
    public void SetDelBack(UIEventListener.VoidDelegate del)
    {
        throw new System.NotImplementedException();
    }

    public void SetTitle(string title)
    {
        throw new System.NotImplementedException();
    }
}
