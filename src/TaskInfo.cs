/// <summary>
/// Holds one task's fixed definition plus read-through views of its saved state. The scope,
/// condition and type enums are stored as their names so that Matches can compare them with the
/// plain strings its callers pass in. Progress and IsGot are not kept in the object but are read
/// from GameSettings by id on every access, so any two objects with the same id share them. IsDone
/// compares that stored progress with value: with value 500, a progress of 499.5 is not done and
/// 500 is.
/// </summary>
public class TaskInfo
{
    public enum ScopeEnum { inning, overall };

    public enum ConditionEnum { more, equal };

    public enum TypeEnum { impact_amount, coin_amount, life_save, drift_distance, medal_amount, n2o_distance, level_pass };

    private int id;
    private int descId;
    private string scope;
    private string condition;
    private string type;
    private int value;
    private string awardType;
    private int awardCount;

    // scope: one race (inning) or the whole game (overall); condition: the value reaches (more) or is (equal) the task's value
    public TaskInfo(int id, int descId, ScopeEnum scope, ConditionEnum condition, TypeEnum type, int value, string awardType, int awardCount)
    {
        this.id = id;
        this.descId = descId;
        this.scope = scope.ToString();
        this.condition = condition.ToString();
        this.type = type.ToString();
        this.value = value;
        this.awardType = awardType;
        this.awardCount = awardCount;
    }

    public bool Matches(string scope, string condition, string type)
    {
        return this.scope.Equals(scope) && this.condition.Equals(condition) && this.type.Equals(type);
    }

    public int Id
    {
        get { return id; }
    }

    // its text, {0} the value
    public int DescId
    {
        get { return descId; }
    }

    public int Value
    {
        get { return value; }
    }

    public string AwardType
    {
        get { return awardType; }
    }

    public int AwardCount
    {
        get { return awardCount; }
    }

    // the best value reached so far
    public float Progress
    {
        get { return GameSettings.GetTaskProgress(id); }
    }

    public bool IsDone
    {
        get { return Progress >= value; }
    }

    public bool IsGot
    {
        get { return GameSettings.GetTaskGot(id); }
    }
}
