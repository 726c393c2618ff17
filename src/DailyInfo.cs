public class DailyInfo
{
    private string awardType;
    private int awardCount;
    private int awardDescId;

    // awardType: a GameData.ItemTypeEnum name; awardCount: how many (for a car, its id); awardDescId: the award's name
    public DailyInfo(string awardType, int awardCount, int awardDescId)
    {
        this.awardType = awardType;
        this.awardCount = awardCount;
        this.awardDescId = awardDescId;
    }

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
