public class EntityRaceInfo
{
    public int matchType;

    public EntityRaceInfo()
    {
    }
}
