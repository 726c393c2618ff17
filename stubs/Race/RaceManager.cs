// Stand-in for the race simulation (driving, physics, traffic): the race manager that runs a level's cars and its HUD.
public class RaceManager
{
    public static RaceManager instance;
    public static LevelConfig levelConfig;

    public RaceUI_NGUI raceUI;
    public Checkpoints checkpoints;
    public SoundController sound;
    private RaceResource resource;

    public RaceResource Resource
    {
        get { return resource; }
    }

    public static void StartLevel(LevelConfig config, VehicleInfo mainInfo, int playerCount)
    {
        throw new System.NotImplementedException();
    }

    public void Finished(RaceFinishState state)
    {
        throw new System.NotImplementedException();
    }
}
