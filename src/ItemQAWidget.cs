using UnityEngine;

public class ItemQAWidget : AbstractWidget
{
    public static void Create(GameObject parent, int index)
    {
        throw new System.NotImplementedException();
    }
}
