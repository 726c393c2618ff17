/// <summary>
/// Holds game-wide constants: the top value of each car stat, the on value of a toggle, and enums
/// for currencies, item images and item types, whose names also serve as item type strings.
/// </summary>
public static class GameData
{
    public const float VAL_FULL_MAX_SPEED = 500f;
    public const float VAL_FULL_ACCELE = 50f;
    public const float VAL_FULL_CONTROL = 100f;
    public const int VAL_FULL_CRASH = 5;

    public enum CurrencyTypeEnum { COI, DIA, RMB };

    public enum ItemImgEnum { item_CAR_, item_coin, item_cross, item_dash, item_diamond, item_magnet, item_n2o };

    public enum ItemTypeEnum { car, chapter, coin, dash, diamond, gas, gift, level, magnet, n2o, paint, treasure, upgrade };

    public enum ToggleValueEnum { on = 1 };
}
