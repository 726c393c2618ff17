/// <summary>
/// Race mode ids, used as indexes into the per-mode icon and tip tables.
/// </summary>
public static class RaceMode
{
    public const int MODE_RACE = 0;
    public const int MODE_TIMEATTACK = 1;
    public const int MODE_IMPACT = 2;
    public const int MODE_COIN = 3;
    public const int MODE_SURVIVAL = 4;
    public const int MODE_DRIFT = 5;
}
