public class TreasureInfo
{
    private string group;
    private string type;
    private int count;
    private int ratio;

    // type: a GameData.ItemTypeEnum name; count: how many (for a car, its bits); ratio: its chance in the group, in percent
    public TreasureInfo(int? id, string group, string type, int count, int ratio)
    {
        this.group = group;
        this.type = type;
        this.count = count;
        this.ratio = ratio;
    }

    public string Group
    {
        get { return group; }
    }

    public string Type
    {
        get { return type; }
    }

    public int Count
    {
        get { return count; }
    }

    public int Ratio
    {
        get { return ratio; }
    }
}
