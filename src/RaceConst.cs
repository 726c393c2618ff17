public class RaceConst
{
    // sprite of each mode, indexed by RaceMode
    public static string[] raceLevelIcons = System.Array.ConvertAll(ModeInfoData.datas, info => info.Img);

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
