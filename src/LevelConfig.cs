public class LevelConfig
{
    public int mode;
    public int conditionPass;
    public float timeLimitation;
}
