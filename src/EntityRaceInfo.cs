/// <summary>
/// Holds one race's match type, which EntityBattleInfo.Init passes to the level lookup.
/// </summary>
public class EntityRaceInfo
{
    public int matchType;
}
