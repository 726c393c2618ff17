/// <summary>
/// Looks up a mode by using its id directly as the table index.
/// </summary>
public static class ModeInfoModel
{
    public static ModeInfo GetModeInfo(int modeId)
    {
        return ModeInfoData.datas[modeId];
    }
}
