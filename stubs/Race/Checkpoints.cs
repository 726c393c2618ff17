// Stand-in for the race simulation (driving, physics, traffic): the time-attack checkpoints of a track.
public class Checkpoints
{
    public const int COUNT_PER_LAP = 4;

    public float LeftTime;
    public float segmentTime;
    public int passed;
    public int shown;

    public Checkpoints(float segmentTime)
    {
        this.segmentTime = segmentTime;
        LeftTime = segmentTime;
    }

    public void NextCheckPoint(bool newLap)
    {
        passed++;
        LeftTime += segmentTime;
    }

    // the next checkpoint's gate appears on the track
    public void NextCheckPointShow()
    {
        shown = passed;
    }
}
