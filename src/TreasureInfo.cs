public class TreasureInfo
{
    private object id;
    private object group;
    private string type;
    private int count;
    private int ratio;

    public TreasureInfo(object id, object group, string type, int count, int ratio)
    {
        this.id = id;
        this.group = group;
        this.type = type;
        this.count = count;
        this.ratio = ratio;
    }

    public int Ratio
    {
        get { return ratio; }
    }
}
