using System.Collections.Generic;

public class EntityBattleInfo
{
    public int id;
    public List<EntityRaceInfo> raceList;

    public EntityBattleInfo()
    {
    }

    public bool IsReady
    {
        get { throw new System.NotImplementedException(); }
    }

    public void Init()
    {
        throw new System.NotImplementedException();
    }
}
