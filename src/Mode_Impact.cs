public class Mode_Impact : RaceUI_Mode
{
    public Mode_Impact(int mode, RaceUI_NGUI raceUI, RaceManager raceMgr, WMCar car): base(mode, raceUI, raceMgr, car)
    {
    }
}
