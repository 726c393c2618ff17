/// <summary>
/// Looks up equipment entries in the shared EquipInfoData table and decides, per game mode, whether
/// the player is low on the consumable that mode uses. CheckEquipLackInfo maps the level's mode id
/// to one item count in GameSettings and finds that item's entry by type name through
/// GetInfo(string). When the stock is below COUNT_LESS, it returns the data a caller needs to
/// prompt a purchase. All members are static and keep no state beyond two threshold values.
/// </summary>
public class EquipInfoModel
{
    /// <summary>
    /// A count strictly below 5 counts as lacking, so a count of 4 triggers the prompt and a count
    /// of 5 does not. This value is also returned to the caller as part of the message data.
    /// </summary>
    static int COUNT_LESS = 5;
    /// <summary>
    /// Not used in any decision here; it is only passed back as the fourth element of
    /// CheckEquipLackInfo's result.
    /// </summary>
    static int COUNT_SUPPLY = 10;

    static public int GetTotalCount()
    {
        return EquipInfoData._ID_MAX;
    }

    /// <summary>
    /// Indexes the table directly, so index is a position in EquipInfoData.datas and must lie
    /// within it.
    /// </summary>
    static public EquipInfo GetInfo(int index)
    {
        return EquipInfoData.datas[index];
    }

    /// <summary>
    /// Linear scan that returns the first entry whose Type equals type, compared case-sensitively
    /// and ordinally; returns null when nothing matches.
    /// </summary>
    static public EquipInfo GetInfo(string type)
    {
        foreach (EquipInfo equip in EquipInfoData.datas)
        {
            if (equip.Type.Equals(type))
            {
                return equip;
            }
        }

        return null;
    }

    static public bool IsAnyEquipLack()
    {
        return false;
    }

    static public object[] CheckEquipLackInfo(LevelInfo levelInfo)
    {
        string modeName = i18n.GetString(levelInfo.ModeInfo.NameSubId);
        int? msgEquipId = null;
        EquipInfo equipCheckInfo = null;

        // Each mode checks one item: modes 0 and 1 check N2O, modes 2 and 4 check dash, and mode 3
        // checks magnet. Mode 5 and any other id check nothing, so the method returns null. For
        // example, mode 2 with CountDash 3 gives 3 < 5 and selects the dash entry.
        switch (levelInfo.ModeId)
        {         
            case 0:
                if (GameSettings.CountN2O < COUNT_LESS)
                {
                    msgEquipId = EquipInfoData.datas[EquipInfoData.ITEM_N2O].NameId;
                    equipCheckInfo = GetInfo(GameData.ItemTypeEnum.n2o.ToString());
                }
                break;
			case 1:
                if (GameSettings.CountN2O < COUNT_LESS)
                {
                    msgEquipId = EquipInfoData.datas[EquipInfoData.ITEM_N2O].NameId;
                    equipCheckInfo = GetInfo(GameData.ItemTypeEnum.n2o.ToString());
                }
                break;
			case 2:
                if (GameSettings.CountDash < COUNT_LESS)
                {
                    msgEquipId = EquipInfoData.datas[EquipInfoData.ITEM_DASH].NameId;
                    equipCheckInfo = GetInfo(GameData.ItemTypeEnum.dash.ToString());
                }
                break;
			case 3:
                if (GameSettings.CountMagnet < COUNT_LESS)
                {
                    msgEquipId = EquipInfoData.datas[EquipInfoData.ITEM_MAGNET].NameId;
                    equipCheckInfo = GetInfo(GameData.ItemTypeEnum.magnet.ToString());
                }
                break;
            case 4:
                if (GameSettings.CountDash < COUNT_LESS)
                {
                    msgEquipId = EquipInfoData.datas[EquipInfoData.ITEM_DASH].NameId;
                    equipCheckInfo = GetInfo(GameData.ItemTypeEnum.dash.ToString());
                }
                break;
            case 5:
                break;
            default:
                break;
        }

        // msgEquipId is set only together with equipCheckInfo, so having a value marks that some
        // item is low.
        if (msgEquipId.HasValue)
        {
            // Buy ids 16, 17 and 18 become 19, 20 and 21 in a new EquipInfo, which leaves the
            // shared table entry untouched. Any other buy id passes through unchanged.
            switch(equipCheckInfo.BuyId)
            {
                case 16:
                    equipCheckInfo = new EquipInfo(equipCheckInfo.Id, equipCheckInfo.Type, equipCheckInfo.ImgEquip, equipCheckInfo.NameId, equipCheckInfo.DescId, 19);
                    break;
                case 17:
                    equipCheckInfo = new EquipInfo(equipCheckInfo.Id, equipCheckInfo.Type, equipCheckInfo.ImgEquip, equipCheckInfo.NameId, equipCheckInfo.DescId, 20);
                    break;
                case 18:
                    equipCheckInfo = new EquipInfo(equipCheckInfo.Id, equipCheckInfo.Type, equipCheckInfo.ImgEquip, equipCheckInfo.NameId, equipCheckInfo.DescId, 21);
                    break;
            }

            // Callers depend on this element order: localized mode name, localized item name,
            // threshold 5, supply count 10, then the possibly remapped equipment entry.
            return new object[] { modeName, i18n.GetString(msgEquipId.Value), COUNT_LESS, COUNT_SUPPLY, equipCheckInfo };
        }

        return null;
    }
}
