/*
 * Wraps the billing SDK. The constant flags tell callers whether to show a confirm dialog and a
 * loading, whether to pay after charging, and how the carrier flag is set. Pay turns a buy id into
 * a pay point, keeps the caller's callback in a static field and starts the SDK payment. The SDK
 * answers through PayResult, which clears the loadings and passes the answer on.
 */
using UnityEngine;

/**
 * 支付 (the billing SDK wrapper)
 */
public static class Payment
{
    private const string PAY_WAY = "SDK";
    private const bool SHOW_CONFIRM_DIALOG = true;  //SDK本身不显示确认框，由游戏显示
    private const bool SHOW_PAY_LOADING = true;     //等待SDK应答时显示loading
    private const bool AUTO_PAY_AFTER_CHARGE = false;
    private const bool CHINA_TELECOM = false;

    private static System.Action<bool, int> delPayResult;

    public static string PayWayFormat
    {
        get { return PAY_WAY; }
    }

    public static bool NeedShowConfirmDialog()
    {
        return SHOW_CONFIRM_DIALOG;
    }

    public static bool NeedShowPayLoading()
    {
        return SHOW_PAY_LOADING;
    }

    public static bool AutoPayAfterCharge()
    {
        return AUTO_PAY_AFTER_CHARGE;
    }

    public static bool IsChinaTelecom()
    {
        return CHINA_TELECOM;
    }

    public static void Pay(bool isBuyDirectly, BuyInfo buyInfo, int buyId, System.Action<bool, int> callback)
    {
        // Only one callback is held, so a second Pay before the answer replaces the first caller's
        // callback.
        delPayResult = callback;
        BillingSdk.Pay(PaymentSettings.GetPayPointFromBuyID(buyId), PayResult);
    }

    //SDK应答后关闭支付loading (as BuyInfoModel.pay clears the old ones)
    private static void PayResult(bool isPaySuccess, int payCode)
    {
        foreach (GameObject loading in GameObject.FindGameObjectsWithTag("DialogLoading"))
        {
            GameObject.DestroyImmediate(loading);
        }
        delPayResult(isPaySuccess, payCode);
    }
}
