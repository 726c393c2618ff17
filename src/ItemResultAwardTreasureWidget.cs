using UnityEngine;

public class ItemResultAwardTreasureWidget : AbstractWidget
{
    public static ItemResultAwardTreasureWidget Create(ResultAfterWinController controller, GameObject parent, int index, bool allowDrop, TreasureInfo treasureInfo, LevelInfo levelInfo, Constant.VoidVoidDelegate completeCallback)
    {
        throw new System.NotImplementedException();
    }

    public void Enabled()
    {
        throw new System.NotImplementedException();
    }

    public void Disabled()
    {
        throw new System.NotImplementedException();
    }
}
