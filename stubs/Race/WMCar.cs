// Stand-in for the race simulation (driving, physics, traffic): a car in the race.
public class WMCar
{
    public RaceRegister register;
    public StandingPlane eqStandingPlane;
}
