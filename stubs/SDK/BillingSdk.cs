// Stand-in for the phone billing SDK: every payment answers unpaid. Only the tests' own call
// (PayNextForTest, visible to the test assembly alone) may make the next one pay.
using System;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Tests")]

public static class BillingSdk
{
    public const int CODE_PAID = 0;
    public const int CODE_NOT_PAID = 1;
    private static bool payNext;

    internal static void PayNextForTest()
    {
        payNext = true;
    }

    public static void Pay(int payPoint, Action<bool, int> callback)
    {
        bool paid = payNext;
        payNext = false;
        callback(paid, paid ? CODE_PAID : CODE_NOT_PAID);
    }
}
