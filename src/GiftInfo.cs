/*
 * Builds one gift pack from a flat data row. Up to five type/value content slots become a list of
 * GiftItemInfo, and missing ids are stored as -1. The constructor then looks up a car id, a
 * chapter, purchase info, localized strings and the claimed flag through outside models.
 * ContainsItem and GetItemByType only search the items when the gift's type string matches the one
 * asked for. Gifts of type n2o, dash or magnet built by the full constructor always report
 * themselves as unclaimed.
 */
using System.Collections.Generic;
using System;

public class GiftInfo
{
    /// <summary>
    /// In this class these members are compared by name, via ToString against the type string, and
    /// not by their numeric values.
    /// </summary>
    public enum TypeEnum
    {
        itempack = 0,
        firstpay = 1,
        beginner = 2,
        advanced = 3,
        n2o = 4,
        dash = 5,
        magnet = 6,
        drift = 7,
        testcar = 8,
        superpack = 9,
        battle = 10,
        unlockpack = 11,
        speacilpack = 12,
        richpack= 13,
    }


    private int id;
    private string type;
    private int nameId;
    private int descId;
    private int infoId;

    private List<GiftItemInfo> itemList;

    private int buyId;

    private int totalValueOfDiamond;

    private BuyInfo buyInfo;
    private string name;
    private string title;
    private string desc;

    private int? carId;
    private ChapterInfo chapterInfo;
    private bool isGot;
    private bool isRepeatGet;


    public GiftInfo()
    {
        this.itemList = new List<GiftItemInfo>();
    }

    public GiftInfo(int id, string type, int? nameId, int? descId, int? infoId, 
                    string content01Type, int? content01, string content02Type, int? content02, string content03Type, int? content03,
                    string content04Type, int? content04, string content05Type, int? content05,
                    int? buyId, int totalValueOfDiamond)
    {
        this.id = id;
        this.type = type;
        // A missing id is stored as -1. The localization calls below test the original nullable,
        // so -1 is never passed to i18n.
        this.nameId = nameId.HasValue ? nameId.Value : -1;
        this.descId = descId.HasValue ? descId.Value : -1;
        this.infoId = infoId.HasValue ? infoId.Value : -1;

        this.itemList = new List<GiftItemInfo>();

        // A slot is kept only when both its type and its value are present. The list therefore
        // holds zero to five items in slot order.
        if(!string.IsNullOrEmpty(content01Type) && content01.HasValue)
        {
            this.itemList.Add(new GiftItemInfo(content01Type, content01.Value));
        }

        if (!string.IsNullOrEmpty(content02Type) && content02.HasValue)
        {
            this.itemList.Add(new GiftItemInfo(content02Type, content02.Value));
        }

        if (!string.IsNullOrEmpty(content03Type) && content03.HasValue)
        {
            this.itemList.Add(new GiftItemInfo(content03Type, content03.Value));
        }

        if (!string.IsNullOrEmpty(content04Type) && content04.HasValue)
        {
            this.itemList.Add(new GiftItemInfo(content04Type, content04.Value));
        }

        if (!string.IsNullOrEmpty(content05Type) && content05.HasValue)
        {
            this.itemList.Add(new GiftItemInfo(content05Type, content05.Value));
        }

        this.buyId = buyId.HasValue ? buyId.Value : -1;
        this.totalValueOfDiamond = totalValueOfDiamond;

        List<CarInfo> carInfoList = null;
        // Only the first car item is used. Its Count is passed to CarInfoModel as an item id, and
        // carId takes the Id of the first car returned. If there is no car item, or the lookup
        // gives null or an empty list, carId stays null.
        foreach (GiftItemInfo itemInfo in this.itemList)
        {
            if (itemInfo.Type.Equals(GameData.ItemTypeEnum.car.ToString()))
            {           
                carInfoList = CarInfoModel.GetCarInfoListByItemId(itemInfo.Count);
                break;
            }
        }

        if(carInfoList != null && carInfoList.Count > 0)
        {          
            this.carId = carInfoList[0].Id;
        }

        // The first chapter item's Count is used as the key into ChapterInfoData.datas.
        foreach (GiftItemInfo itemInfo in this.itemList)
        {
            if (itemInfo.Type.Equals(GameData.ItemTypeEnum.chapter.ToString()))
            {
                this.chapterInfo = ChapterInfoData.datas[itemInfo.Count];
                break;
            }
        }
        // buyId is -1 here when the row had no buy id.
        this.buyInfo = BuyInfoModel.GetInfo(this.buyId);
        this.name = nameId.HasValue ? i18n.GetString(nameId.Value) : string.Empty;
        this.title = descId.HasValue ? i18n.GetString(descId.Value) : string.Empty;
        this.desc = infoId.HasValue ? i18n.GetString(infoId.Value) : string.Empty;
        // This runs after the ids, type and items are set, because the whole instance is passed to
        // GetGiftGot.
        this.isGot = GameSettings.GetGiftGot(this);

        if (this.type.Equals(GiftInfo.TypeEnum.n2o.ToString())
            || this.type.Equals(GiftInfo.TypeEnum.dash.ToString())
            || this.type.Equals(GiftInfo.TypeEnum.magnet.ToString()))
        {
            this.isRepeatGet = true;
        }
        else
        {
            this.isRepeatGet = false;
        }
    }

    /// <summary>
    /// Item Count is read as a bit mask and content as a bit index. For example, Count 5 (binary
    /// 101) gives true for content 2 (5 &amp; 4 = 4) and false for content 1 (5 &amp; 2 = 0). Every
    /// item of contentType is tested. The result is false when giftType doesn't match.
    /// </summary>
    public bool ContainsItem(string giftType, string contentType, int content)
    {
        if (this.type.Equals(giftType))
        {
            foreach (GiftItemInfo itemInfo in this.itemList)
            {
                if (itemInfo.Type.Equals(contentType))
                {
                    if ((itemInfo.Count & (1 << content)) > 0)
                    {
                        return true;
                    }
                }
            }
        }
 
        return false;
    }

    /// <summary>
    /// Returns the first item of contentType, or null when giftType differs or no item matches.
    /// </summary>
    public GiftItemInfo GetItemByType(string giftType, string contentType)
    {
        if (this.type.Equals(giftType))
        {
            foreach (GiftItemInfo itemInfo in this.itemList)
            {
                if (itemInfo.Type.Equals(contentType))
                {
                    return itemInfo;
                }
            }
        }

        return null;
    }

    public BuyInfo BuyInfo
    {
        get { return this.buyInfo; }
    }

    public string Name
    {
        get { return this.name; }
        set { name = value; }
    }

    public string Title
    {
        get { return this.title; }
        set { title = value; }
    }

    public string Desc
    {
        get { return this.desc; }
        set { desc = value; }
    }

    public int? CarId
    {
        get { return this.carId; }
    }

    public ChapterInfo ChapterInfo
    {
        get { return this.chapterInfo; }
    }

    public bool IsGot
    {
        get {
            // Repeat-get types always read as unclaimed. The setter still stores the flag, but it
            // has no effect on the value read back while isRepeatGet is set.
            if(this.isRepeatGet)
            {
                return false;
            }
            return this.isGot; }
        set { this.isGot = value; }
    }

    public int TotalValueOfDiamond
    {
        get { return this.totalValueOfDiamond; }
        set { totalValueOfDiamond = value; }
    }

    public int Id
    {
        get { return id; }
        set { id = value; }
    }

    public string Type
    {
        get { return type; }
        set { type = value; }
    }

    public int NameId
    {
        get { return nameId; }
        set { nameId = value; }
    }

    public int DescId
    {
        get { return descId; }
        set { descId = value; }
    }

    public int InfoId
    {
        get { return infoId; }
        set { infoId = value; }
    }

    public List<GiftItemInfo> ItemList
    {
        get { return itemList; }
    }

    public int BuyId
    {
        get { return buyId; }
    }
}
