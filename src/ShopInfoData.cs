/// <summary>
/// Static catalog of shop entries grouped into four arrays by type: diamond packs, coin exchange
/// packs, car packs and items. Each entry's id comes from the SHOP_ITEM constants, numbered 0 to 16
/// straight across the groups.
/// </summary>
public class ShopInfoData
{
    // position of datas index
    public const int SHOP_ITEM_0 = 0;
    public const int SHOP_ITEM_1 = 1;
    public const int SHOP_ITEM_2 = 2;
    public const int SHOP_ITEM_3 = 3;
    public const int SHOP_ITEM_4 = 4;
    public const int SHOP_ITEM_5 = 5;
    public const int SHOP_ITEM_6 = 6;
    public const int SHOP_ITEM_7 = 7;
    public const int SHOP_ITEM_8 = 8;
    public const int SHOP_ITEM_9 = 9;
    public const int SHOP_ITEM_10 = 10;
    public const int SHOP_ITEM_11 = 11;
    public const int SHOP_ITEM_12 = 12;
    public const int SHOP_ITEM_13 = 13;
    public const int SHOP_ITEM_14 = 14;
    public const int SHOP_ITEM_15 = 15;
    public const int SHOP_ITEM_16 = 16;

    /// <summary>
    /// Constructor arguments are id, type, name id, title id, description id, sprite, then the
    /// Android and iOS buy ids; the Android id picks the BuyInfo.
    /// </summary>
    static public readonly ShopInfo[][] datas = new ShopInfo[][]
    {
        new ShopInfo[]
        {
            new ShopInfo(SHOP_ITEM_0, ShopInfo.TypeEnum.diamond.ToString(),
                16, 30, 47, "item_diamondPack1",
                24, 37),
			new ShopInfo(SHOP_ITEM_1, ShopInfo.TypeEnum.diamond.ToString(),
                16, 30, 47, "item_diamondPack1",
                25, 37),
            new ShopInfo(SHOP_ITEM_2, ShopInfo.TypeEnum.diamond.ToString(),
                17, 31, 48, "item_diamondPack2",
                26, 38),
            new ShopInfo(SHOP_ITEM_3, ShopInfo.TypeEnum.diamond.ToString(),
                18, 32, 49, "item_diamondPack3",
                27, 39),
            new ShopInfo(SHOP_ITEM_4, ShopInfo.TypeEnum.diamond.ToString(),
                19, 33, 50, "item_diamondPack4",
                28, 40)
        },
        new ShopInfo[]
        {
            new ShopInfo(SHOP_ITEM_5, ShopInfo.TypeEnum.exchange.ToString(),
                20, 34, 51, "item_coinPack1",
                29, 41),
            new ShopInfo(SHOP_ITEM_6, ShopInfo.TypeEnum.exchange.ToString(),
                21, 35, 52, "item_coinPack2", 
                30, 42),
            new ShopInfo(SHOP_ITEM_7, ShopInfo.TypeEnum.exchange.ToString(),
                22, 36, 53, "item_coinPack3",
                31, 43),
            new ShopInfo(SHOP_ITEM_8, ShopInfo.TypeEnum.exchange.ToString(),
                23, 37, 54, "item_coinPack4",
                32, 44)
        },
        new ShopInfo[]
        {
            new ShopInfo(SHOP_ITEM_9, ShopInfo.TypeEnum.carpack.ToString(),
                26, 43, 57, "item_carPack1",
                33, 33),
            new ShopInfo(SHOP_ITEM_10, ShopInfo.TypeEnum.carpack.ToString(),
                27, 44, 58, "item_carPack2",
                34, 34),
            new ShopInfo(SHOP_ITEM_11, ShopInfo.TypeEnum.carpack.ToString(),
                28, 45, 59, "item_carPack3",
                35, 35),
            new ShopInfo(SHOP_ITEM_12, ShopInfo.TypeEnum.carpack.ToString(),
                29, 46, 60, "item_carPack4",
                36, 36)
        },
        new ShopInfo[]
        {
            new ShopInfo(SHOP_ITEM_13, ShopInfo.TypeEnum.item.ToString(),
                8, 39, 317, "item_n2o",
                16, 16),
            new ShopInfo(SHOP_ITEM_14, ShopInfo.TypeEnum.item.ToString(),
                9, 40, 318, "item_dash",
                17, 17),
            new ShopInfo(SHOP_ITEM_15, ShopInfo.TypeEnum.item.ToString(),
                10, 41, 319, "item_magnet",
                18, 18),
 			new ShopInfo(SHOP_ITEM_16, ShopInfo.TypeEnum.item.ToString(),
                25, 42, 56, "item_itemPack",
                22, 22)
        }
    };

    /// <summary>
    /// Derived from the last constant, giving 17 entries in total; adding an entry needs a new
    /// constant and this line moved to it.
    /// </summary>
    public const int _ID_MAX = SHOP_ITEM_16 + 1;
}
