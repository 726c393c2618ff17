public class CarInfo
{
    public static int[] CRASH_SHOW_ARRAY = new int[] { 1, 2, 3, 4, 5 };

    private int id;
    private int nameId;
    private int buyId;
    private bool locked;
    private string imgLogo;
    private string imgPropertyType;
    private float maxSpeedFull;
    private int maxspeedLevelCount;
    private float acceleFull;
    private int acceleLevelCount;
    private float controlFull;
    private int controlLevelCount;
    private int crashLevelCount;
    private int performanceScoreBase;
    private int performanceScoreFull;
    private string alias;
    private int classType;
    private PaintInfo paintCurrent;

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
        get { return locked; }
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
        get { throw new System.NotImplementedException(); }
    }

    public float MaxSpeed
    {
        get { throw new System.NotImplementedException(); }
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
        get { throw new System.NotImplementedException(); }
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
        get { throw new System.NotImplementedException(); }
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
        get { throw new System.NotImplementedException(); }
    }

    public int CrashLevel
    {
        get { throw new System.NotImplementedException(); }
    }

    public int CrashLevelCount
    {
        get { return crashLevelCount; }
    }

    public int PerformanceScore
    {
        get { throw new System.NotImplementedException(); }
    }

    public int PerformanceScoreBase
    {
        get { return performanceScoreBase; }
    }

    public int PerformanceScoreFull
    {
        get { return performanceScoreFull; }
    }

    public BuyInfo RemainUpgradeBuyInfo
    {
        get { throw new System.NotImplementedException(); }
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
