public class ResponseRace
{
    public EntityPlayerInfo[] aiArray;

    public ResponseRace()
    {
    }
}
