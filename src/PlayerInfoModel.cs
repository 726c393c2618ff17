public static class PlayerInfoModel
{
    public static PlayerInfo[] GetPlayerList(int levelId)
    {
        throw new System.NotImplementedException();
    }
}
