/*
 * Holds one equipment table entry as a mutable record. The constructor sets every field, and each
 * field has a plain get/set property with no validation or derived values.
 */
using UnityEngine;

public class EquipInfo
{
    private int id;
    /// <summary>
    /// EquipInfoModel.GetInfo(string) compares this value against item enum names such as n2o, dash
    /// and magnet with string.Equals, so the spelling must match exactly.
    /// </summary>
    private string type;
    private string imgEquip;
    /// <summary>
    /// EquipInfoModel passes NameId to i18n.GetString to build the localized item name in its lack
    /// message.
    /// </summary>
    private int nameId;
    private int descId;
    /// <summary>
    /// EquipInfoModel.CheckEquipLackInfo replaces values 16, 17 and 18 with 19, 20 and 21 on a new
    /// copy, never on the table instance itself.
    /// </summary>
    private int buyId;

    public EquipInfo(int id, string type, string imgEquip, int nameId, int descId, int buyId)
    {
        this.id = id;
        this.type = type;
        this.imgEquip = imgEquip;
        this.nameId = nameId;
        this.descId = descId;
        this.buyId = buyId;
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
    public string ImgEquip
    {
        get
        {
            return imgEquip;
        }
        set
        {
            imgEquip = value;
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
    public int BuyId
    {
        get
        {
            return buyId;
        }
        set
        {
            buyId = value;
        }
    }
}
