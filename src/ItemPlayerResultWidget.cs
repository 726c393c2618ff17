using UnityEngine;

// one player's line of the result: rank, car and the mode's result; the hero's is marked
public class ItemPlayerResultWidget : AbstractWidget
{
    public UILabel labelRank;
    public UILabel labelCar;
    public UILabel labelResult;
    public GameObject imgHero;

    private RaceRegister register;
    private LevelInfo levelInfo;

    public static ItemPlayerResultWidget Create(GameObject parent, RaceRegister register, LevelInfo levelInfo, int index, int count, bool isHero)
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load("Prefab/Component/ItemPlayerResult"));
        obj.transform.parent = parent.transform;
        obj.transform.localPosition = new Vector3(0, -Utils.GetPositionOfList(index, count, 60), 0);
        obj.transform.localScale = Vector3.one;

        ItemPlayerResultWidget item = obj.GetComponent<ItemPlayerResultWidget>();
        item.register = register;
        item.levelInfo = levelInfo;
        item.labelRank.text = register.rank.ToString();
        item.labelCar.text = i18n.GetString(register.vehicle.CarInfo.NameId);
        if (levelInfo.ModeId > 1)
        {
            item.labelResult.text = item.Score.ToString();
        }
        else
        {
            item.labelResult.text = register.finished ? Utils.ConvertTime2String(register.totalTime) : i18n.GetString(332);
        }
        item.imgHero.SetActive(isHero);
        return item;
    }

    public RaceRegister Player
    {
        get { return register; }
    }

    public LevelInfo LevelInfo
    {
        get { return levelInfo; }
    }

    // finished the laps, or lasted until the time was up
    public bool IsPassSketchy
    {
        get { return register.finished; }
    }

    public int Rank
    {
        get { return register.rank; }
    }

    public float Time
    {
        get { return register.totalTime; }
    }

    // the mode's result that counts (battle scores)
    public int Score
    {
        get { return GetScore(levelInfo.ModeId, register); }
    }

    // also what the race ranks the modes scored by takedowns, coins, lives or drift by
    public static int GetScore(int modeId, RaceRegister register)
    {
        switch (modeId)
        {
            case 2:
                return register.destoryCars;
            case 3:
                return register.coins;
            case 4:
                return register.lifeCount;
            case 5:
                return Mathf.RoundToInt(register.driftDistance);
            default:
                // racing against the clock: finishing counts, then the time decides
                return register.finished ? 1 : 0;
        }
    }

    public string FormatCountN2OUse
    {
        get { return Utils.FormatDoubleDigit(register.countN2OUse); }
    }

    public string FormatCountDashUse
    {
        get { return Utils.FormatDoubleDigit(register.countDashUse); }
    }

    public string FormatCountMagnetUse
    {
        get { return Utils.FormatDoubleDigit(register.countMagnetUse); }
    }
}
