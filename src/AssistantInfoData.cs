/// <summary>
/// Per-level assistant table with 25 entries for levels 1 to 25 in order, so the element at index i
/// is level i + 1.
/// </summary>
public class AssistantInfoData {

    /// <summary>
    /// Level 1 has all zero bonuses and no buy id. From level 2 on, N2O, dash and magnet each rise
    /// by 0.5 in turn (N2O at levels 2, 5, 8, …). Coin rises by 0.01 per level, from 0.10 at level
    /// 2 to 0.33 at level 25. The buy id is level + 83, for example 85 at level 2 and 108 at level
    /// 25.
    /// </summary>
    public static readonly AssistantInfo[] datas = new AssistantInfo[] {
        new AssistantInfo(1, 0.0f, 0.0f, 0.0f, 0.0f, null),
        new AssistantInfo(2, 0.5f, 0.0f, 0.0f, 0.10f, 85),
        new AssistantInfo(3, 0.5f, 0.5f, 0.0f, 0.11f, 86),
        new AssistantInfo(4, 0.5f, 0.5f, 0.5f, 0.12f, 87),
        new AssistantInfo(5, 1.0f, 0.5f, 0.5f, 0.13f, 88),
        new AssistantInfo(6, 1.0f, 1.0f, 0.5f, 0.14f, 89),
        new AssistantInfo(7, 1.0f, 1.0f, 1.0f, 0.15f, 90),
        new AssistantInfo(8, 1.5f, 1.0f, 1.0f, 0.16f, 91),
        new AssistantInfo(9, 1.5f, 1.5f, 1.0f, 0.17f, 92),
        new AssistantInfo(10, 1.5f, 1.5f, 1.5f, 0.18f, 93),
        new AssistantInfo(11, 2.0f, 1.5f, 1.5f, 0.19f, 94),
        new AssistantInfo(12, 2.0f, 2.0f, 1.5f, 0.20f, 95),
        new AssistantInfo(13, 2.0f, 2.0f, 2.0f, 0.21f, 96),
        new AssistantInfo(14, 2.5f, 2.0f, 2.0f, 0.22f, 97),
        new AssistantInfo(15, 2.5f, 2.5f, 2.0f, 0.23f, 98),
        new AssistantInfo(16, 2.5f, 2.5f, 2.5f, 0.24f, 99),
        new AssistantInfo(17, 3.0f, 2.5f, 2.5f, 0.25f, 100),
        new AssistantInfo(18, 3.0f, 3.0f, 2.5f, 0.26f, 101),
        new AssistantInfo(19, 3.0f, 3.0f, 3.0f, 0.27f, 102),
        new AssistantInfo(20, 3.5f, 3.0f, 3.0f, 0.28f, 103),
        new AssistantInfo(21, 3.5f, 3.5f, 3.0f, 0.29f, 104),
        new AssistantInfo(22, 3.5f, 3.5f, 3.5f, 0.30f, 105),
        new AssistantInfo(23, 4.0f, 3.5f, 3.5f, 0.31f, 106),
        new AssistantInfo(24, 4.0f, 4.0f, 3.5f, 0.32f, 107),
        new AssistantInfo(25, 4.0f, 4.0f, 4.0f, 0.33f, 108)
    };
}
