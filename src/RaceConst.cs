public class RaceConst
{
    // sprite of each mode, indexed by RaceMode
    public static string[] raceLevelIcons = new string[]
    {
        "icon_rank", "icon_time", "icon_impact", "icon_coin", "icon_survivor", "icon_drift"
    };

    public enum RandomProperty { NONE, MANGENT, NITRO, POWER };

    public static string GetRaceModeName(int mode)
    {
        throw new System.NotImplementedException();
    }

    public static string GetRaceModeIcon(int mode)
    {
        return raceLevelIcons[mode];
    }

    public static string GetRaceModeTip(int mode)
    {
        throw new System.NotImplementedException();
    }
}
