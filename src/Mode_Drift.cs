public class Mode_Drift : RaceUI_Mode
{
    public Mode_Drift(int mode, RaceUI_NGUI raceUI, RaceManager raceMgr, WMCar car): base(mode, raceUI, raceMgr, car)
    {
    }
}
