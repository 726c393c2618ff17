/// <summary>
/// Holds a user's id, name and head index, all set by the constructor.
/// </summary>
public class EntityUserInfo
{
    public int userId;
    public string name;
    public int headId;

    public EntityUserInfo(int userId, string name, int headId)
    {
        this.userId = userId;
        this.name = name;
        this.headId = headId;
    }
}
