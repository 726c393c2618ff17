public class Mode_Circut : RaceUI_Mode
{
    public Mode_Circut(int mode, RaceUI_NGUI raceUI, RaceManager raceMgr, WMCar car): base(mode, raceUI, raceMgr, car)
    {
    }
}
