public class EntityMessage
{
    public string content;

    public EntityMessage()
    {
    }
}
