public static class Constant
{
    // the build's deadline: the first commit's own date stands for it (no setting changes it)
    private const int DEAD_YEAR = 2026;
    private const int DEAD_MONTH = 8;
    private const int DEAD_DAY = 1;

    public const string VAL_HOMEPAGE = "www.example.com";

    public static float ratioWidth = 1f;
    public static float ratioHeight = 1f;
    public static float ratioChanged = 1f;

    public delegate void VoidVoidDelegate();
    public delegate void VoidStringDelegate(string str);
    public delegate void VoidObjDelegate(object obj);
    public delegate void VoidBoolDelegate(bool b);

    /**
     * 是否已过期 (today is past the build's deadline)
     */
    public static bool IsDeadTime()
    {
        return System.DateTime.Now.Date > new System.DateTime(DEAD_YEAR, DEAD_MONTH, DEAD_DAY);
    }
}
