public static class RaceConfig
{
    public static LevelConfig GetLevelConfig(LevelInfo levelInfo)
    {
        throw new System.NotImplementedException();
    }
}
