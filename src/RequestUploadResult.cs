/// <summary>
/// Upload data: match, match type, user, car, score and time.
/// </summary>
public class RequestUploadResult
{
    public int matchId;
    public int matchType;
    public EntityUserInfo user;
    public EntityCarInfo car;
    public int score;
    public int time;
}
