public class ModeInfoData
{
    // id (= RaceMode), name, name in a sentence, pass condition, icon
    public static readonly ModeInfo[] datas = new ModeInfo[]
    {
        new ModeInfo(0, 1018, 1024, 1030, "icon_rank"),
        new ModeInfo(1, 1019, 1025, 1031, "icon_time"),
        new ModeInfo(2, 1020, 1026, 1032, "icon_impact"),
        new ModeInfo(3, 1021, 1027, 1033, "icon_coin"),
        new ModeInfo(4, 1022, 1028, 1034, "icon_survivor"),
        new ModeInfo(5, 1023, 1029, 1035, "icon_drift")
    };
}
