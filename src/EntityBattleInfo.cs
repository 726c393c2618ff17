using System.Collections.Generic;

public class EntityBattleInfo
{
    public int id;
    public bool ready;  // being prepared: not open yet
    public List<EntityRaceInfo> raceList;

    public bool IsReady
    {
        get { return ready; }
    }

    // each race onto the battle level of its mode
    public void Init()
    {
        foreach (EntityRaceInfo raceInfo in raceList)
        {
            LevelInfoModel.GetBattleLevel(raceInfo);
        }
    }
}
