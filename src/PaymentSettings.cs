public static class PaymentSettings
{
    /**
     * 计费点: the RMB goods of BuyInfoData numbered from 1 in their order
     */
    public static int GetPayPointFromBuyID(int buyId)
    {
        int payPoint = 0;
        foreach (BuyInfo info in BuyInfoData.datas)
        {
            if (info.TypeCurrency.Equals(GameData.CurrencyTypeEnum.RMB.ToString()))
            {
                payPoint++;
                if (info.Id == buyId)
                {
                    return payPoint;
                }
            }
        }
        return -1;
    }
}
