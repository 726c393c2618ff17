public static class TreasureInfoModel
{
    public static TreasureInfo[] GetTreasureArray(string group)
    {
        throw new System.NotImplementedException();
    }
}
