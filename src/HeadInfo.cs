/// <summary>
/// An immutable pair of a head id and its sprite name, both set once by the constructor.
/// </summary>
public class HeadInfo
{
    private int id;
    private string name;

    public HeadInfo(int id, string name)
    {
        this.id = id;
        this.name = name;
    }

    public int Id
    {
        get { return id; }
    }

    public string Name
    {
        get { return name; }
    }
}
