/// <summary>
/// A fixed table of eleven tasks whose ids run 0 to 10 in row order.
/// TaskInfoModel.CompleteTask4Level checks each row that is not done and whose scope, condition and
/// type match. An equal row records progress only on an exact hit, so the level_pass rows wait for
/// exactly 9, 24 and 60. A more row keeps its highest value so far. GetAward marks a done row as
/// got and passes its award name and count to BuyInfoModel.GetItem. The rows that share text 1036
/// or 1043 differ only in value and award.
/// </summary>
public class TaskInfoData
{
    // id (= index), text, scope, condition, type, value, award type, award count
    public static readonly TaskInfo[] datas = new TaskInfo[]
    {
        new TaskInfo(0, 1036, TaskInfo.ScopeEnum.overall, TaskInfo.ConditionEnum.equal, TaskInfo.TypeEnum.level_pass, 9, GameData.ItemTypeEnum.coin.ToString(), 5000),
        new TaskInfo(1, 1037, TaskInfo.ScopeEnum.inning, TaskInfo.ConditionEnum.equal, TaskInfo.TypeEnum.medal_amount, 3, GameData.ItemTypeEnum.diamond.ToString(), 2),
        new TaskInfo(2, 1038, TaskInfo.ScopeEnum.inning, TaskInfo.ConditionEnum.more, TaskInfo.TypeEnum.impact_amount, 10, GameData.ItemTypeEnum.dash.ToString(), 5),
        new TaskInfo(3, 1039, TaskInfo.ScopeEnum.inning, TaskInfo.ConditionEnum.more, TaskInfo.TypeEnum.coin_amount, 200, GameData.ItemTypeEnum.coin.ToString(), 2000),
        new TaskInfo(4, 1040, TaskInfo.ScopeEnum.inning, TaskInfo.ConditionEnum.more, TaskInfo.TypeEnum.life_save, 3, GameData.ItemTypeEnum.magnet.ToString(), 5),
        new TaskInfo(5, 1041, TaskInfo.ScopeEnum.inning, TaskInfo.ConditionEnum.more, TaskInfo.TypeEnum.drift_distance, 1000, GameData.ItemTypeEnum.n2o.ToString(), 5),
        new TaskInfo(6, 1042, TaskInfo.ScopeEnum.inning, TaskInfo.ConditionEnum.more, TaskInfo.TypeEnum.n2o_distance, 1000, GameData.ItemTypeEnum.n2o.ToString(), 5),
        new TaskInfo(7, 1043, TaskInfo.ScopeEnum.overall, TaskInfo.ConditionEnum.more, TaskInfo.TypeEnum.medal_amount, 30, GameData.ItemTypeEnum.diamond.ToString(), 10),
        new TaskInfo(8, 1036, TaskInfo.ScopeEnum.overall, TaskInfo.ConditionEnum.equal, TaskInfo.TypeEnum.level_pass, 24, GameData.ItemTypeEnum.coin.ToString(), 20000),
        new TaskInfo(9, 1043, TaskInfo.ScopeEnum.overall, TaskInfo.ConditionEnum.more, TaskInfo.TypeEnum.medal_amount, 90, GameData.ItemTypeEnum.diamond.ToString(), 30),
        new TaskInfo(10, 1036, TaskInfo.ScopeEnum.overall, TaskInfo.ConditionEnum.equal, TaskInfo.TypeEnum.level_pass, 60, GameData.ItemTypeEnum.diamond.ToString(), 50)
    };
}
