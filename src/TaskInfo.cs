public class TaskInfo
{
    public enum ScopeEnum { inning, overall };

    public enum ConditionEnum { more, equal };

    public enum TypeEnum { impact_amount, coin_amount, life_save, drift_distance, medal_amount, n2o_distance, level_pass };
}
