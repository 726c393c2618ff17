/*
 * Shows a gift offer in its own panel: Init fills the name, title, description, item lines and
 * price from a GiftInfo, and can make the panel pop out from a given point. MoveOut plays that
 * pop-out backwards to the same point. The buy and close clicks go to the delBuy and delClose
 * delegates, which Start hands to the buttons.
 */
using UnityEngine;

public class GiftView : AbstractView
{
    // item names 5 to 10 follow this order
    static readonly string[] ITEM_TYPES = { GameData.ItemTypeEnum.coin.ToString(), GameData.ItemTypeEnum.diamond.ToString(), GameData.ItemTypeEnum.gas.ToString(),
                                            GameData.ItemTypeEnum.n2o.ToString(), GameData.ItemTypeEnum.dash.ToString(), GameData.ItemTypeEnum.magnet.ToString() };

    public GameObject panMain;
    public UILabel labelName;
    public UILabel labelTitle;
    public UILabel labelDesc;
    public UILabel[] labelItems;
    public IconButtonWidget btnBuy;
    public UILabel labelBuy;
    public ImageButtonWidget btnClose;

    /// <summary>
    /// These delegates must be assigned before Start runs, since Start passes their values to the
    /// buttons then.
    /// </summary>
    public UIEventListener.VoidDelegate delBuy;
    public UIEventListener.VoidDelegate delClose;

    private Vector3 posFrom;

    void Start()
    {
        btnBuy.SetDelegate(delBuy);
        btnClose.SetDelegate(delClose);
    }

    public void Init(GiftInfo giftInfo, int depth, Vector3? position)
    {
        // Puts this panel one above the given depth, so it draws over the view that opened it.
        GetComponent<UIPanel>().depth = depth + 1;

        labelName.text = giftInfo.Name;
        labelTitle.text = giftInfo.Title;
        labelDesc.text = giftInfo.Desc;
        for (int i = 0; i < labelItems.Length; i++)
        {
            // Labels beyond the gift's item count are hidden, and items beyond the number of
            // labels are not shown.
            labelItems[i].gameObject.SetActive(i < giftInfo.ItemList.Count);
            if (i < giftInfo.ItemList.Count)
            {
                labelItems[i].text = GetItemText(giftInfo, giftInfo.ItemList[i]);
            }
        }
        btnBuy.ShowCurrencyContent(giftInfo.BuyInfo);
        labelBuy.text = GiftInfoModel.GetLabelText(giftInfo);

        //从按钮的位置弹出
        if (position.HasValue)
        {
            // posFrom is kept for MoveOut. When no position is given it keeps its default of zero,
            // so MoveOut then shrinks the panel in place at the centre.
            posFrom = position.Value;
            panMain.transform.localPosition = posFrom;
            panMain.transform.localScale = Vector3.zero;
            TweenPosition.Begin(panMain, 0.2f, Vector3.zero);
            TweenScale.Begin(panMain, 0.2f, Vector3.one);
        }
    }

    private string GetItemText(GiftInfo giftInfo, GiftItemInfo item)
    {
        if (item.Type.Equals(GameData.ItemTypeEnum.car.ToString()))
        {
            // The car's name comes from the gift's CarId, not from the item, so CarId must have a
            // value whenever a car item is listed.
            return i18n.GetString(CarInfoModel.GetCarInfo(giftInfo.CarId.Value).NameId);
        }
        if (item.Type.Equals(GameData.ItemTypeEnum.chapter.ToString()))
        {
            return i18n.GetString(195);
        }
        // The type's index in ITEM_TYPES is added to 5 to get the string id; for example magnet,
        // at index 5, reads string 10, followed by " x" and the count.
        return i18n.GetString(5 + System.Array.IndexOf(ITEM_TYPES, item.Type)) + " x" + item.Count;
    }

    public void MoveOut()
    {
        TweenPosition.Begin(panMain, 0.2f, posFrom);
        TweenScale.Begin(panMain, 0.2f, Vector3.zero);
    }
}
