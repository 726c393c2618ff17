public static class DailyInfoData
{
    public static readonly DailyInfo[] datas = new DailyInfo[] { };
}
