// Stand-in for the race simulation (driving, physics, traffic): a car in the race, driven from its performance values.
public class WMCar
{
    public RaceRegister register = new RaceRegister();
    public StandingPlane eqStandingPlane = new StandingPlane();
    public float maxSpeed;
    public float accele;
    public float control;
    public int crash;
    public float speed;
    public float distance;
    public float boost;
    public float magnet;
    public float dash;
    public int checkpoint;

    // km/h to m/s; acceleration full scale 50 as 20 m/s²; control 0..1
    public WMCar(VehicleInfo vehicle, float ratio)
    {
        CarInfo carInfo = vehicle.CarInfo;
        register.vehicle = vehicle;
        register.lifeCount = 3;
        maxSpeed = carInfo.MaxSpeed / 3.6f * ratio;
        accele = carInfo.Accele / 2.5f * ratio;
        control = carInfo.Control / 100f;
        crash = carInfo.Crash;
    }
}
