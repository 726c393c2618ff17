public class EntityPlayerInfo
{
    public EntityPlayerInfo()
    {
    }

    public PlayerInfo Convert2PlayerInfo(int index)
    {
        throw new System.NotImplementedException();
    }
}
