public class Mode_Coin : RaceUI_Mode
{
    public Mode_Coin(int mode, RaceUI_NGUI raceUI, RaceManager raceMgr, WMCar car): base(mode, raceUI, raceMgr, car)
    {
    }
}
