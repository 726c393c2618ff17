// Stand-in for the race simulation (driving, physics, traffic): the time-attack checkpoints of a track.
public class Checkpoints
{
    public float LeftTime;
    public float segmentTime;

    public void NextCheckPoint(bool newLap)
    {
        throw new System.NotImplementedException();
    }

    public void NextCheckPointShow()
    {
        throw new System.NotImplementedException();
    }
}
