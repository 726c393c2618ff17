// Stand-in for the race simulation (driving, physics, traffic): how a race ended.
public enum RaceFinishState
{
    Finished,
    FinishedForTimeOut
}
