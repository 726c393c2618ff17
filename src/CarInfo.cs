/*
 * One car and how its current performance is derived. Each stat has a base value, a full value and
 * a level count. The player's level comes from GameSettings and is capped at count - 1, and
 * ValueOfLevel turns that level into a value. The scores weight max speed, acceleration, control
 * and crash 400/300/200/100 against GameData's full values. The second constructor builds a fixed
 * copy for AI players, whose levels never read GameSettings.
 */
using UnityEngine;

public class CarInfo
{
    // crash shown (and compared) for each crash level
    public static int[] CRASH_SHOW_ARRAY = new int[] { 1, 2, 3, 4, 5 };

    private int id;
    private int classType;
    private int nameId;
    private string alias;
    private string imgLogo;
    private string imgPropertyType;
    private int buyId;
    private int upgradeBuyId;
    private float maxSpeedBase;
    private float maxSpeedFull;
    private int maxspeedLevelCount;
    private float acceleBase;
    private float acceleFull;
    private int acceleLevelCount;
    private float controlBase;
    private float controlFull;
    private int controlLevelCount;
    private int crashLevelBase;
    private int crashLevelCount;
    /// <summary>
    /// The data's lock flag; Locked hands it to GameSettings together with the id.
    /// </summary>
    private bool locked;
    private bool isFixed;
    /// <summary>
    /// Set by CarPaintController only when the car and the paint are both unlocked. While it is
    /// null, CarShowWidget shows the car's first paint.
    /// </summary>
    private PaintInfo paintCurrent;

    // upgradeBuyId: the buy of the first upgrade level, the next levels follow it
    public CarInfo(int id, int classType, int nameId, string alias, string imgPropertyType, int buyId, int upgradeBuyId,
        float maxSpeed, float maxSpeedFull, int maxspeedLevelCount, float accele, float acceleFull, int acceleLevelCount,
        float control, float controlFull, int controlLevelCount, int crashLevel, int crashLevelCount, bool locked)
    {
        this.id = id;
        this.classType = classType;
        this.nameId = nameId;
        this.alias = alias;
        // The logo sprite name is built from the alias: an alias x gives "logo_x".
        this.imgLogo = "logo_" + alias;
        this.imgPropertyType = imgPropertyType;
        this.buyId = buyId;
        this.upgradeBuyId = upgradeBuyId;
        this.maxSpeedBase = maxSpeed;
        this.maxSpeedFull = maxSpeedFull;
        this.maxspeedLevelCount = maxspeedLevelCount;
        this.acceleBase = accele;
        this.acceleFull = acceleFull;
        this.acceleLevelCount = acceleLevelCount;
        this.controlBase = control;
        this.controlFull = controlFull;
        this.controlLevelCount = controlLevelCount;
        this.crashLevelBase = crashLevel;
        this.crashLevelCount = crashLevelCount;
        this.locked = locked;
    }

    // an AI player's car: the car with fixed performance, no upgrades
    public CarInfo(CarInfo car, float maxSpeed, float accele, float control, int crash)
        : this(car.id, car.classType, car.nameId, car.alias, car.imgPropertyType, car.buyId, car.upgradeBuyId,
            maxSpeed, maxSpeed, 1, accele, accele, 1, control, control, 1, crash - 1, crash, car.locked)
    {
        // With isFixed the level getters return 0, so a count of 1 makes ValueOfLevel return the
        // given values. Crash uses crash - 1 as the base level with crash levels in all: crash 3
        // gives base level 2, and CRASH_SHOW_ARRAY[2] is 3.
        isFixed = true;
    }

    /// <summary>
    /// Linear between base and full. With base 100, full 140 and count 5, level 2 gives 100 + 40 *
    /// 2 / 4 = 120. A count of 0 or 1 gives the full value.
    /// </summary>
    private static float ValueOfLevel(float valueBase, float valueFull, int level, int count)
    {
        return count > 1 ? valueBase + (valueFull - valueBase) * level / (count - 1) : valueFull;
    }

    /// <summary>
    /// The weights add up to 1000, reached when every value equals its GameData full value; the sum
    /// is cut to an int.
    /// </summary>
    private int Score(float maxSpeed, float accele, float control, int crash)
    {
        return (int)(maxSpeed / GameData.VAL_FULL_MAX_SPEED * 400 + accele / GameData.VAL_FULL_ACCELE * 300
            + control / GameData.VAL_FULL_CONTROL * 200 + crash * 100 / GameData.VAL_FULL_CRASH);
    }

    public BuyInfo GetUpgradeBuyInfo(int level)
    {
        // Upgrade buys use consecutive ids: level 1 is upgradeBuyId and level 3 is upgradeBuyId +
        // 2. All four stats share this same run of ids.
        return BuyInfoModel.GetInfo(upgradeBuyId + level - 1);
    }

    public int Id
    {
        get { return id; }
    }

    public int NameId
    {
        get { return nameId; }
    }

    public int BuyId
    {
        get { return buyId; }
    }

    public bool Locked
    {
        get { return GameSettings.GetCarLocked(id, locked); }
    }

    public string ImgLogo
    {
        get { return imgLogo; }
    }

    public string ImgPropertyType
    {
        get { return imgPropertyType; }
    }

    public bool IsAllFull
    {
        get
        {
            // True when each stat is at count - 1. Since the getters cap the levels there, a fixed
            // AI car always counts as full.
            return MaxspeedLevel >= maxspeedLevelCount - 1 && AcceleLevel >= acceleLevelCount - 1
                && ControlLevel >= controlLevelCount - 1 && CrashLevel >= crashLevelCount - 1;
        }
    }

    public int MaxspeedLevel
    {
        // A saved level above the table is capped at count - 1; a fixed car is always at level 0.
        // The next two getters work the same way.
        get { return isFixed ? 0 : Mathf.Min(GameSettings.GetUpgradeLevelMaxspeed(this), maxspeedLevelCount - 1); }
    }

    public int AcceleLevel
    {
        get { return isFixed ? 0 : Mathf.Min(GameSettings.GetUpgradeLevelAccele(this), acceleLevelCount - 1); }
    }

    public int ControlLevel
    {
        get { return isFixed ? 0 : Mathf.Min(GameSettings.GetUpgradeLevelControl(this), controlLevelCount - 1); }
    }

    public float MaxSpeed
    {
        get { return ValueOfLevel(maxSpeedBase, maxSpeedFull, MaxspeedLevel, maxspeedLevelCount); }
    }

    public float MaxSpeedFull
    {
        get { return maxSpeedFull; }
    }

    public int MaxspeedLevelCount
    {
        get { return maxspeedLevelCount; }
    }

    public float Accele
    {
        get { return ValueOfLevel(acceleBase, acceleFull, AcceleLevel, acceleLevelCount); }
    }

    public float AcceleFull
    {
        get { return acceleFull; }
    }

    public int AcceleLevelCount
    {
        get { return acceleLevelCount; }
    }

    public float Control
    {
        get { return ValueOfLevel(controlBase, controlFull, ControlLevel, controlLevelCount); }
    }

    public float ControlFull
    {
        get { return controlFull; }
    }

    public int ControlLevelCount
    {
        get { return controlLevelCount; }
    }

    public int Crash
    {
        // CrashLevel is used as the index into CRASH_SHOW_ARRAY; with the current table, Crash is
        // the level + 1.
        get { return CRASH_SHOW_ARRAY[CrashLevel]; }
    }

    public int CrashLevel
    {
        // Unlike the other stats, crash starts from crashLevelBase, which is passed to
        // GameSettings along with the car. A fixed car keeps its base level.
        get { return isFixed ? crashLevelBase : Mathf.Min(GameSettings.GetUpgradeLevelCrash(this, crashLevelBase), crashLevelCount - 1); }
    }

    public int CrashLevelCount
    {
        get { return crashLevelCount; }
    }

    public int PerformanceScore
    {
        get { return Score(MaxSpeed, Accele, Control, Crash); }
    }

    public int PerformanceScoreBase
    {
        // The score before any upgrade, with crash at its base level.
        get { return Score(maxSpeedBase, acceleBase, controlBase, CRASH_SHOW_ARRAY[crashLevelBase]); }
    }

    public int PerformanceScoreFull
    {
        // The score with every stat at its full value and crash at its top level, crashLevelCount
        // - 1.
        get { return Score(maxSpeedFull, acceleFull, controlFull, CRASH_SHOW_ARRAY[crashLevelCount - 1]); }
    }

    // every level still to upgrade, bought at once
    public BuyInfo RemainUpgradeBuyInfo
    {
        get
        {
            // Adds the price of every level above the current one for the four stats. For example,
            // max speed at level 1 of 4 adds the buys for levels 2 and 3. The result is an upgrade
            // offer in coins, with id -1 and no item.
            float price = 0;
            int[] levels = new int[] { MaxspeedLevel, AcceleLevel, ControlLevel, CrashLevel };
            int[] counts = new int[] { maxspeedLevelCount, acceleLevelCount, controlLevelCount, crashLevelCount };
            for (int i = 0; i < levels.Length; i++)
            {
                for (int level = levels[i] + 1; level < counts[i]; level++)
                {
                    price += GetUpgradeBuyInfo(level).Currency;
                }
            }
            return new BuyInfo(-1, "upgrade_all", -1, price, GameData.CurrencyTypeEnum.COI.ToString(),
                GameData.ItemTypeEnum.upgrade.ToString(), 0, 0);
        }
    }

    public string Alias
    {
        get { return alias; }
    }

    public int ClassType
    {
        get { return classType; }
    }

    public PaintInfo PaintCurrent
    {
        get { return paintCurrent; }
        set { paintCurrent = value; }
    }
}
