public static class ModeInfoModel
{
    public static ModeInfo GetModeInfo(int modeId)
    {
        throw new System.NotImplementedException();
    }
}
