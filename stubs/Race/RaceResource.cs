// Stand-in for the race simulation (driving, physics, traffic): the race's loaded resources (track, traffic).
public class RaceResource
{
    public TrafficManager traffic;
}
