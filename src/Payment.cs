public static class Payment
{
    public static string PayWayFormat
    {
        get { throw new System.NotImplementedException(); }
    }

    public static bool NeedShowConfirmDialog()
    {
        throw new System.NotImplementedException();
    }

    public static bool NeedShowPayLoading()
    {
        throw new System.NotImplementedException();
    }

    public static bool AutoPayAfterCharge()
    {
        throw new System.NotImplementedException();
    }

    public static bool IsChinaTelecom()
    {
        throw new System.NotImplementedException();
    }

    public static void Pay(bool isBuyDirectly, BuyInfo buyInfo, int buyId, System.Action<bool, int> callback)
    {
        throw new System.NotImplementedException();
    }
}
