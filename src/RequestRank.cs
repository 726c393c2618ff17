/// <summary>
/// Data for a rank request: battle, match type and user, set by the constructor.
/// </summary>
public class RequestRank
{
    public int battleId;
    public int matchType;
    public int userId;

    public RequestRank(int battleId, int matchType, int userId)
    {
        this.battleId = battleId;
        this.matchType = matchType;
        this.userId = userId;
    }
}
