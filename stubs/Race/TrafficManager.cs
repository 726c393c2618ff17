// Stand-in for the race simulation (driving, physics, traffic): the traffic around the cars.
using UnityEngine;

public class TrafficManager
{
    private WMCar[] cars;

    public TrafficManager(WMCar[] cars)
    {
        this.cars = cars;
    }

    public int CaculateNearCars(WMCar car, float distance)
    {
        int count = 0;
        foreach (WMCar other in cars)
        {
            if (other != car && Mathf.Abs(other.distance - car.distance) < distance)
            {
                count++;
            }
        }
        return count;
    }
}
