public class DailyInfo
{
    private int awardCount;
    private int awardDescId;
    private string awardType;

    public int AwardCount
    {
        get { return awardCount; }
    }

    public int AwardDescId
    {
        get { return awardDescId; }
    }

    public string AwardType
    {
        get { return awardType; }
    }
}
