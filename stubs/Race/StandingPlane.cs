// Stand-in for the race simulation (driving, physics, traffic): the extra-life plane shown under a car in survival mode.
public class StandingPlane
{
    public void SetActive(bool b)
    {
        throw new System.NotImplementedException();
    }

    public void UpdateStanding(int n)
    {
        throw new System.NotImplementedException();
    }
}
