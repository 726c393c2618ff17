using UnityEngine;

public class ItemResultAwardCoinWidget : AbstractWidget
{
    public static void Create(GameObject parent, string label, string value)
    {
        throw new System.NotImplementedException();
    }
}
