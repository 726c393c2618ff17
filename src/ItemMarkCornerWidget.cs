using UnityEngine;

public class ItemMarkCornerWidget : AbstractWidget
{
    public static ItemMarkCornerWidget Create(GameObject parent, Vector3 position, int depth)
    {
        throw new System.NotImplementedException();
    }

    public void SetValue(int value)
    {
        throw new System.NotImplementedException();
    }
}
