public class ResponseReward
{
    public ResponseReward()
    {
    }
}
