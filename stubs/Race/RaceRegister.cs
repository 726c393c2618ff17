// Stand-in for the race simulation (driving, physics, traffic): one car's race statistics.
public class RaceRegister
{
    public float totalTime;
    public int lifeCount;
    public int coins;
    public int destoryCars;
    public float driftDistance;
    public float n2oDistance;
    public VehicleInfo vehicle;

    public void UpdateTotalTime()
    {
        throw new System.NotImplementedException();
    }
}
