// Stand-in for the race simulation (driving, physics, traffic): the extra-life plane shown under a car in survival mode.
public class StandingPlane
{
    public bool active;
    public int standing;

    public void SetActive(bool b)
    {
        active = b;
    }

    public void UpdateStanding(int n)
    {
        standing = n;
    }
}
