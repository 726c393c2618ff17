/// <summary>
/// Copies a level's mode, pass condition, time limit, laps, coin count, AI ratio and player list
/// into a new LevelConfig.
/// </summary>
public static class RaceConfig
{
    public static LevelConfig GetLevelConfig(LevelInfo levelInfo)
    {
        LevelConfig config = new LevelConfig();
        config.mode = levelInfo.ModeId;
        config.conditionPass = levelInfo.ConditionPass;
        config.timeLimitation = levelInfo.TimeLimit;
        config.laps = levelInfo.Round;
        config.coinQuantity = levelInfo.CoinQuantity;
        config.ratioAI = levelInfo.RatioAI;
        config.players = levelInfo.PlayerList;
        return config;
    }
}
