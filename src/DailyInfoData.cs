/// <summary>
/// Holds the fixed seven-day sign-in awards, read by day index; each entry gives an item type name,
/// an amount (for the car entry, its id) and a description id.
/// </summary>
public class DailyInfoData
{
    // the award of each day of a sign-in run
    public static readonly DailyInfo[] datas = new DailyInfo[]
    {
        new DailyInfo(GameData.ItemTypeEnum.coin.ToString(), 1000, 5),
        new DailyInfo(GameData.ItemTypeEnum.magnet.ToString(), 5, 10),
        new DailyInfo(GameData.ItemTypeEnum.diamond.ToString(), 5, 6),
        new DailyInfo(GameData.ItemTypeEnum.n2o.ToString(), 5, 8),
        new DailyInfo(GameData.ItemTypeEnum.dash.ToString(), 5, 9),
        new DailyInfo(GameData.ItemTypeEnum.coin.ToString(), 5000, 5),
        new DailyInfo(GameData.ItemTypeEnum.car.ToString(), 1, 1002)
    };
}
