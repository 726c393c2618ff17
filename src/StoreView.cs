using UnityEngine;

public class StoreView : AbstractView
{
    public enum tabIndex4Store
    {
        diamond,
        dollars
    }

    public void SetSelected(int index)
    {
        throw new System.NotImplementedException();
    }
}
