// Stand-in for the race simulation (driving, physics, traffic): one car's race statistics.
using UnityEngine;

public class RaceRegister
{
    public float totalTime;
    public int lifeCount;
    public int coins;
    public int destoryCars;
    public float driftDistance;
    public float n2oDistance;
    public VehicleInfo vehicle;
    public int rank;
    // completed the laps, or lasted until the time-out in a time-limited mode
    public bool finished;
    public float startTime;
    public int countN2OUse;
    public int countDashUse;
    public int countMagnetUse;

    public void UpdateTotalTime()
    {
        if (!finished)
        {
            totalTime = Time.time - startTime;
        }
    }
}
