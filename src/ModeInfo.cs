public class ModeInfo
{
    private int id;
    private int nameId;
    private int nameSubId;
    private int descId;
    private string img;

    public int Id
    {
        get { return id; }
    }

    public int NameId
    {
        get { return nameId; }
    }

    public int NameSubId
    {
        get { return nameSubId; }
    }

    public int DescId
    {
        get { return descId; }
    }

    public string Img
    {
        get { return img; }
    }
}
