using UnityEngine;

public class ItemPlayerWidget : AbstractWidget
{
    public static GameObject Create(GameObject parent, int index, bool isHero, PlayerInfo playerInfo)
    {
        throw new System.NotImplementedException();
    }

    public void UpdateHeroInfo()
    {
        throw new System.NotImplementedException();
    }
}
