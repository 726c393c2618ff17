/// <summary>
/// Race reply carrying the array of AI players' entity info.
/// </summary>
public class ResponseRace
{
    public EntityPlayerInfo[] aiArray;
}
