public static class PlayerInfoModel
{
    // the AI players of a level; the battle and test levels have none here
    public static PlayerInfo[] GetPlayerList(int levelId)
    {
        return levelId < PlayerInfoData.datas.Length ? PlayerInfoData.datas[levelId] : new PlayerInfo[0];
    }
}
