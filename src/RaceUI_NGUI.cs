using UnityEngine;

public class RaceUI_NGUI : MonoBehaviour
{
    public UILabel labelRaceMode;
    public UILabel labelRaceTip;
    public UILabel labelRaceLeftTime;
    public UILabel labelPosition;
    public UILabel labelPositionTotal;
    public UISprite spriteRaceMode;
    public UISprite spriteLifeCount;
    public GameObject label10Sec;

    public void HiliProptypeNitro()
    {
        throw new System.NotImplementedException();
    }

    public void HiliProptypeSuper()
    {
        throw new System.NotImplementedException();
    }

    public void RestartRace()
    {
        throw new System.NotImplementedException();
    }
}
