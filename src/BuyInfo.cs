/// <summary>
/// An immutable purchase offer: its id, name, description text id, price with its currency type,
/// and the kind of item, the item and its count. Values are set only in the constructor and read
/// through getters. CarInfo also builds one with id -1 as a single offer for all remaining
/// upgrades.
/// </summary>
public class BuyInfo
{
    private int id;
    private string name;
    private int descId;
    /// <summary>
    /// The price, in the currency that typeCurrency names.
    /// </summary>
    private float currency;
    private string typeCurrency;
    private string typeItem;
    private int item;
    private int itemCount;

    public BuyInfo(int id, string name, int descId, float currency, string typeCurrency, string typeItem, int item, int itemCount)
    {
        this.id = id;
        this.name = name;
        this.descId = descId;
        this.currency = currency;
        this.typeCurrency = typeCurrency;
        this.typeItem = typeItem;
        this.item = item;
        this.itemCount = itemCount;
    }

    public int Id
    {
        get { return id; }
    }

    public string Name
    {
        get { return name; }
    }

    public int DescId
    {
        get { return descId; }
    }

    public float Currency
    {
        get { return currency; }
    }

    public string TypeCurrency
    {
        get { return typeCurrency; }
    }

    public string TypeItem
    {
        get { return typeItem; }
    }

    public int Item
    {
        get { return item; }
    }

    public int ItemCount
    {
        get { return itemCount; }
    }
}
