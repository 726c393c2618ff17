// Stand-in for the race simulation (driving, physics, traffic): the traffic around the cars.
public class TrafficManager
{
    public int CaculateNearCars(WMCar car, float distance)
    {
        throw new System.NotImplementedException();
    }
}
