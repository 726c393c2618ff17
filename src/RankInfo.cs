/// <summary>
/// Award ranks gold, silver and copper; _MAX counts them as 3.
/// </summary>
public class RankInfo
{
    public enum RankEnum { gold = 0, silver = 1, copper = 2, _MAX = 3 };
}
