/// <summary>
/// Data for a race request: user, battle, match type and class type, each set once by the
/// constructor.
/// </summary>
public class RequestRace
{
    public int userId;
    public int battleId;
    public int matchType;
    public int classType;

    public RequestRace(int userId, int battleId, int matchType, int classType)
    {
        this.userId = userId;
        this.battleId = battleId;
        this.matchType = matchType;
        this.classType = classType;
    }
}
