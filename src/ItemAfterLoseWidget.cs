using UnityEngine;

public class ItemAfterLoseWidget : AbstractWidget
{
    public void Init(UIEventListener.VoidDelegate del, string title, string desc, int price)
    {
        throw new System.NotImplementedException();
    }

    public void Init(UIEventListener.VoidDelegate del, string title, string desc, string text)
    {
        throw new System.NotImplementedException();
    }
}
