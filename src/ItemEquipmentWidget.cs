/*
 * Creates the equip items one per index, spaced across the list, each bound to the EquipInfo of
 * that index. Its buy button passes the item's buy id and name to BuyInfoModel.Buy. On success the
 * count is read again from GameSettings and the message is shown as a toast. Other code can call
 * UpdateInfo to refresh the count after changing it elsewhere.
 */
using UnityEngine;

// An item of the equip screen: n2o, dash or magnet, its count and buying more.
public class ItemEquipmentWidget : AbstractWidget
{
    private const int ITEM_SPACE = 220;

    public UISprite imgEquip;
    public UILabel labelName;
    public UILabel labelDesc;
    public UILabel labelCount;
    public IconButtonWidget btnBuy;

    /// <summary>
    /// Passed on to BuyInfoModel.Buy with each purchase.
    /// </summary>
    private AbstractController parentController;
    private EquipInfo info;

    public static ItemEquipmentWidget Create(AbstractController parentController, GameObject parent, int index, int count)
    {
        GameObject go = NGUITools.AddChild(parent, (GameObject)Resources.Load("Prefab/Component/ItemEquipment"));
        go.name = "itemEquip" + index;
        go.transform.localPosition = new Vector3(Utils.GetPositionOfList(index, count, ITEM_SPACE), 0, 0);
        ItemEquipmentWidget widget = go.GetComponent<ItemEquipmentWidget>();
        // The list index also picks the equip info, so the order on screen follows
        // EquipInfoModel's indices.
        widget.Init(parentController, EquipInfoModel.GetInfo(index));
        return widget;
    }

    private void Init(AbstractController parentController, EquipInfo info)
    {
        this.parentController = parentController;
        this.info = info;
        imgEquip.spriteName = info.ImgEquip;
        labelName.text = i18n.GetString(info.NameId);
        labelDesc.text = i18n.GetString(info.DescId);
        btnBuy.ShowCurrencyContent(info.BuyId);
        btnBuy.SetDelegate(Buy);
        // Reads the count once at creation; later changes show only when UpdateInfo runs again.
        UpdateInfo();
    }

    private void Buy(GameObject button)
    {
        BuyInfoModel.Buy(info.BuyId, i18n.GetString(info.NameId), parentController, BuySuccess);
    }

    private void BuySuccess(string msg)
    {
        UpdateInfo();
        ToastWidget.Toast(msg);
    }

    public void UpdateInfo()
    {
        // Magnet is the fallback: any type other than n2o or dash shows the magnet count.
        int count = GameSettings.CountMagnet;
        if (info.Type.Equals(GameData.ItemTypeEnum.n2o.ToString()))
        {
            count = GameSettings.CountN2O;
        }
        else if (info.Type.Equals(GameData.ItemTypeEnum.dash.ToString()))
        {
            count = GameSettings.CountDash;
        }
        // A count of 3 shows as "x3".
        labelCount.text = "x" + count;
    }
}
