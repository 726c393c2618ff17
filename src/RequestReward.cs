/// <summary>
/// Data for a reward request, holding only the user id.
/// </summary>
public class RequestReward
{
    public int userId;

    public RequestReward(int userId)
    {
        this.userId = userId;
    }
}
