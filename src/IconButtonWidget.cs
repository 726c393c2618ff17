/*
 * Shows a price on a button: the currency type chooses between a text price for real money and a
 * coin or diamond icon next to the bare amount.
 */
using UnityEngine;

public class IconButtonWidget : ImageButtonWidget
{
    public UISprite imgCurrency;
    public UILabel labelPrice;

    public void ShowCurrencyContent(int buyId)
    {
        // Looks up the BuyInfo by its id, then shows it as the overload below does.
        ShowCurrencyContent(BuyInfoModel.GetInfo(buyId));
    }

    public void ShowCurrencyContent(BuyInfo buyInfo)
    {
        string typeCurrency = buyInfo.TypeCurrency;
        imgCurrency.gameObject.SetActive(!typeCurrency.Equals(GameData.CurrencyTypeEnum.RMB.ToString()));
        if (typeCurrency.Equals(GameData.CurrencyTypeEnum.RMB.ToString()))
        {
            labelPrice.text = i18n.GetString(568) + " " + buyInfo.Currency;
        }
        else
        {
            // Any currency other than RMB and COI gets the diamond icon.
            imgCurrency.spriteName = (typeCurrency.Equals(GameData.CurrencyTypeEnum.COI.ToString()) ? GameData.ItemImgEnum.item_coin : GameData.ItemImgEnum.item_diamond).ToString();
            labelPrice.text = buyInfo.Currency + "";
        }
    }
}
