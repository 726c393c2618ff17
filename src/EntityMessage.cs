/// <summary>
/// Holds just the text content of one message.
/// </summary>
public class EntityMessage
{
    public string content;
}
