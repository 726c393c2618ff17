/// <summary>
/// Holds one race mode's id, the i18n string ids of its name, sub-name and description, and its
/// icon sprite name. The values are set once in the constructor and exposed only through getters,
/// so a mode cannot change after creation.
/// </summary>
public class ModeInfo
{
    private int id;
    private int nameId;
    private int nameSubId;
    private int descId;
    private string img;

    public ModeInfo(int id, int nameId, int nameSubId, int descId, string img)
    {
        this.id = id;
        this.nameId = nameId;
        this.nameSubId = nameSubId;
        this.descId = descId;
        this.img = img;
    }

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
