/// <summary>
/// Static table of three equipment entries, each pairing an item constant with its item-type name,
/// a sprite name and three numeric ids; each constant equals its entry's array index, and _ID_MAX
/// equals the entry count.
/// </summary>
public class EquipInfoData
{
    public const int ITEM_N2O = 0;
    public const int ITEM_DASH = 1;
    public const int ITEM_MAGNET = 2;

    static public readonly EquipInfo[] datas = new EquipInfo[]
    {
        new EquipInfo(ITEM_N2O, GameData.ItemTypeEnum.n2o.ToString(), "item_n2o", 8, 317, 16),
        new EquipInfo(ITEM_DASH, GameData.ItemTypeEnum.dash.ToString(), "item_dash", 9, 318, 17),
        new EquipInfo(ITEM_MAGNET, GameData.ItemTypeEnum.magnet.ToString(), "item_magnet", 10, 319, 18)
    };

    public const int _ID_MAX = 3;
}
