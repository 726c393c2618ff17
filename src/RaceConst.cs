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
        return i18n.GetString(ModeInfoModel.GetModeInfo(mode).NameId);
    }

    public static string GetRaceModeIcon(int mode)
    {
        return raceLevelIcons[mode];
    }

    // the tips 217 to 222 are in RaceMode order, as RaceUI_ModeInfo shows them
    public static string GetRaceModeTip(int mode)
    {
        return i18n.GetString(217 + mode);
    }
}
