/*
 * Looks up shop goods across all ShopInfoData tabs: by id, as the best fit of a type for a needed
 * count, and as a good's discount. GetDiscount measures what the good gives in the same unit
 * ExchangeCurrency gives its price, then compares the two.
 */
using UnityEngine;

public static class ShopInfoModel
{
    public static ShopInfo GetShopInfo(int id)
    {
        foreach (ShopInfo[] tab in ShopInfoData.datas)
        {
            foreach (ShopInfo info in tab)
            {
                if (info.Id == id)
                {
                    return info;
                }
            }
        }
        // An id found in no tab gives null.
        return null;
    }

    // the smallest good of the type that gives at least count, else the biggest
    public static ShopInfo GetSuitedShopInfo(string type, int count)
    {
        ShopInfo suited = null;
        foreach (ShopInfo[] tab in ShopInfoData.datas)
        {
            foreach (ShopInfo info in tab)
            {
                if (info.Type.Equals(type))
                {
                    // The pick is replaced only while it still gives less than count. The result
                    // is the first good of the type in table order with at least count, else the
                    // last one; counts 10, 50, 100 with count 30 give 50.
                    if (suited == null || suited.BuyInfo.ItemCount < count)
                    {
                        suited = info;
                    }
                }
            }
        }
        return suited;
    }

    // { discount in tenths of the worth (10: none), the count the good gives }
    public static int[] GetDiscount(ShopInfo shopInfo)
    {
        BuyInfo buyInfo = shopInfo.BuyInfo;
        float price = BuyInfoModel.ExchangeCurrency(buyInfo.TypeCurrency, buyInfo.Currency, 1);
        float worth = price;
        if (buyInfo.TypeItem.Equals(GameData.ItemTypeEnum.diamond.ToString()))
        {
            worth = buyInfo.Item;
        }
        else if (buyInfo.TypeItem.Equals(GameData.ItemTypeEnum.coin.ToString()))
        {
            worth = BuyInfoModel.ExchangeCurrency(GameData.CurrencyTypeEnum.COI.ToString(), buyInfo.Item, 1);
        }
        else if (buyInfo.TypeItem.Equals(GameData.ItemTypeEnum.gift.ToString()))
        {
            worth = GiftInfoModel.GetGiftInfoById(buyInfo.Item).TotalValueOfDiamond;
        }
        else if (buyInfo.TypeItem.Equals(GameData.ItemTypeEnum.car.ToString()))
        {
            // A car pack is worth the sum of each of its cars' own prices.
            worth = 0;
            foreach (CarInfo carInfo in CarInfoModel.GetCarInfoListByItemId(buyInfo.Item))
            {
                BuyInfo carBuyInfo = BuyInfoModel.GetInfo(carInfo.BuyId);
                worth += BuyInfoModel.ExchangeCurrency(carBuyInfo.TypeCurrency, carBuyInfo.Currency, 1);
            }
        }
        // Price 6 against worth 10 gives ceil(60 / 10) = 6 tenths; a worth at or below the price,
        // zero included, gives 10.
        int discount = worth > price ? Mathf.CeilToInt(price * 10 / worth) : 10;
        return new int[] { discount, buyInfo.ItemCount };
    }
}
