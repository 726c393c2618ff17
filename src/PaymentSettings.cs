public static class PaymentSettings
{
    public static int GetPayPointFromBuyID(int buyId)
    {
        throw new System.NotImplementedException();
    }
}
