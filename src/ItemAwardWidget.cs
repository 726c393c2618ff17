using UnityEngine;

public class ItemAwardWidget : AbstractWidget
{
    public static void Create(GameObject parent, LevelInfo levelInfo)
    {
        throw new System.NotImplementedException();
    }
}
