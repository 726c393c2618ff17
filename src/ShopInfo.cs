/// <summary>
/// Describes one shop entry: an id, its type as the string name of a TypeEnum member, text ids for
/// name, title and description, a sprite name and the purchase data. The constructor resolves
/// BuyInfo once through BuyInfoModel.GetInfo with buyIdAndroid.
/// </summary>
public class ShopInfo
{
    private int id;
    private string type;
    private int nameId;
    private int titleId;
    private int descId;
    private string imgItem;
    private BuyInfo buyInfo;
    
    /// <summary>
    /// Callers compare Type with these names via ToString, so renaming a member changes which
    /// entries match.
    /// </summary>
    public enum TypeEnum { diamond, exchange, carpack, item };

    public ShopInfo(int id, string type, int nameId, int titleId, int descId, string imgItem, int buyIdAndroid, int buyIdIOS)
    {
        this.id = id;
        this.type = type;
        this.nameId = nameId;
        this.titleId = titleId;
        this.descId = descId;
        this.imgItem = imgItem;
        this.buyInfo = BuyInfoModel.GetInfo(buyIdAndroid);
    }

    /// <summary>
    /// Read-only, unlike the other properties; it is fixed when the entry is constructed.
    /// </summary>
    public BuyInfo BuyInfo
    {
        get
        {
            return buyInfo;
        }
    }

    public int Id
    {
        get
        {
            return id;
        }
        set
        {
            id = value;
        }
    }
    public string Type
    {
        get
        {
            return type;
        }
        set
        {
            type = value;
        }
    }
    public int NameId
    {
        get
        {
            return nameId;
        }
        set
        {
            nameId = value;
        }
    }
    public int TitleId
    {
        get
        {
            return titleId;
        }
        set
        {
            titleId = value;
        }
    }
    public int DescId
    {
        get
        {
            return descId;
        }
        set
        {
            descId = value;
        }
    }
    public string ImgItem
    {
        get
        {
            return imgItem;
        }
        set
        {
            imgItem = value;
        }
    }
}
