public static class BuyInfoData
{
    public static readonly BuyInfo[] datas = new BuyInfo[] { };
}
