/// <summary>
/// Reward reply carrying a match type and a rank number.
/// </summary>
public class ResponseReward
{
    public int matchType;
    public int rank;
}
