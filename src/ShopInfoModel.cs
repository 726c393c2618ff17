public static class ShopInfoModel
{
    public static ShopInfo GetShopInfo(int id)
    {
        throw new System.NotImplementedException();
    }

    public static ShopInfo GetSuitedShopInfo(string type, int count)
    {
        throw new System.NotImplementedException();
    }

    public static int[] GetDiscount(ShopInfo shopInfo)
    {
        throw new System.NotImplementedException();
    }
}
