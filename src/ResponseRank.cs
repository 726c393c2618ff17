public class ResponseRank
{
    public ResponseRank()
    {
    }
}
