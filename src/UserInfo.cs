/// <summary>
/// Holds only an integer id, set once by the constructor and read through Id.
/// </summary>
public class UserInfo
{
    private int id;

    public UserInfo(int id)
    {
        this.id = id;
    }

    public int Id
    {
        get { return id; }
    }
}
