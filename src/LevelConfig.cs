/*
 * A race's settings, which the race modes read through RaceManager.levelConfig.
 */
using System.Collections.Generic;

public class LevelConfig
{
    public int mode;
    public int conditionPass;
    public float timeLimitation;
    public int laps;
    public int coinQuantity;
    public float ratioAI;
    public List<VehicleInfo> players;
}
