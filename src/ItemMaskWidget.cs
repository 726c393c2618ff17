using UnityEngine;

public class ItemMaskWidget : AbstractWidget
{
    public float LifeTime
    {
        get { throw new System.NotImplementedException(); }
    }

    public static ItemMaskWidget Create(GameObject parent, int initAlpha, UIEventListener.VoidDelegate del, bool flag)
    {
        throw new System.NotImplementedException();
    }
}
