using UnityEngine;

public class ItemStarListWidget : AbstractWidget
{
    public void SetStarCount(int count)
    {
        throw new System.NotImplementedException();
    }
}
