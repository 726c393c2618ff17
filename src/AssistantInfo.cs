/// <summary>
/// Stores the bonuses for one assistant level: additions for N2O, dash, magnet, cross and coin,
/// plus the level and a purchase entry. AssistantInfoData builds one instance per level with the
/// first constructor. Upgrade copies the five additions from another instance into this one.
/// </summary>
public class AssistantInfo {

    private int level;
    private float additionN2O;
    private float additionDash;
    private float additionMagnet;
    private float additionCross;
    private float additionCoin;

    private int buyId;
    private BuyInfo buyInfo;

    /// <summary>
    /// Takes no cross value, so entries built this way always have AdditionCross 0.
    /// </summary>
    public AssistantInfo(int level, float additionN2O, float additionDash, float additionMagnet, float additionCoin, int? buyId) {
        this.level = level;
        this.additionN2O = additionN2O;
        this.additionDash = additionDash;
        this.additionMagnet = additionMagnet;
        this.additionCross = 0.0f;
        this.additionCoin = additionCoin;

        // A null buyId is stored as -1 before the lookup, so BuyId is never null and
        // BuyInfoModel.GetInfo is always called.
        this.buyId = buyId.HasValue ? buyId.Value : -1;
        this.buyInfo = BuyInfoModel.GetInfo(this.buyId);
    }

    /// <summary>
    /// Sets only the five additions. Level and buyId stay 0 and buyInfo stays null, so BuyInfo is
    /// null on such an instance.
    /// </summary>
    public AssistantInfo(float additionN2O, float additionDash, float additionMagnet, float additionCross, float additionCoin) {
        this.additionN2O = additionN2O;
        this.additionDash = additionDash;
        this.additionMagnet = additionMagnet;
        this.additionCross = additionCross;
        this.additionCoin = additionCoin;
    }

    /// <summary>
    /// Copies only the additions. Level, BuyId and BuyInfo keep their current values and must be
    /// updated separately if needed.
    /// </summary>
    public void Upgrade(AssistantInfo info) {
        this.additionN2O = info.AdditionN2O;
        this.additionDash = info.AdditionDash;
        this.additionMagnet = info.AdditionMagnet;
        this.additionCross = info.AdditionCross;
        this.additionCoin = info.AdditionCoin;
    }

    public BuyInfo BuyInfo {
        get { return this.buyInfo; }
    }

    public int Level {
        get { return level; }
        set { level = value; }
    }

    public float AdditionN2O {
        get { return additionN2O; }
        set { additionN2O = value; }
    }

    public float AdditionDash {
        get { return additionDash; }
        set { additionDash = value; }
    }

    public float AdditionMagnet {
        get { return additionMagnet; }
        set { additionMagnet = value; }
    }

    public float AdditionCross {
        get { return additionCross; }
        set { additionCross = value; }
    }

    public float AdditionCoin {
        get { return additionCoin; }
        set { additionCoin = value; }
    }

    public int BuyId {
        get { return buyId; }
        set { buyId = value; }
    }
}
