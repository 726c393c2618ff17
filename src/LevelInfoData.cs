/// <summary>
/// Lists every level of the game as one static table that LevelInfoModel reads in order: a guide
/// level, the career and special levels of five chapters, three battle levels and a test level.
/// Each chapter's rows are contiguous, which UpdateState relies on when it numbers levels and
/// passes each row's belong and lock on to the next row. Each row's id equals its index, so a level
/// can be fetched as datas[id].
/// </summary>
public class LevelInfoData
{
    /// <summary>
    /// Chapter ids matched against ChapterInfo ids; GetChapterArray gathers a chapter's levels by
    /// this value, so CH1 yields rows 1 to 9, CH2 to CH4 fifteen rows each and CH5 rows 55 to 60.
    /// </summary>
    private const int CH1 = 186, CH2 = 187, CH3 = 188, CH4 = 189, CH5 = 190;
    /// <summary>
    /// Used only by row 0, which has no chapter; LevelView.CheckNeedShowGuideLevel opens that row
    /// directly while the guide is due.
    /// </summary>
    private static readonly string GUIDE = LevelInfo.LevelModeEnum.guide.ToString();
    /// <summary>
    /// SPECIAL rows sit among the career rows of the same chapter, as row 8 does in CH1, so they
    /// share its numbering and lock chain.
    /// </summary>
    private static readonly string CAREER = LevelInfo.LevelModeEnum.career.ToString();
    private static readonly string SPECIAL = LevelInfo.LevelModeEnum.special.ToString();
    private static readonly string TEST = LevelInfo.LevelModeEnum.test.ToString();
    /// <summary>
    /// Rows 61 to 63 use BATTLE and carry modes 1, 2 and 5. GetBattleLevel returns the first battle
    /// level whose mode equals the race's match type, so a race of any other mode gets null.
    /// </summary>
    private static readonly string BATTLE = LevelInfo.LevelModeEnum.battle.ToString();

    /// <summary>
    /// Index of the table's last row, 64 of 65. PlayLevelTest reads datas[LEVEL_TEST], which holds
    /// only while this equals that row's id and position.
    /// </summary>
    public const int LEVEL_TEST = 64;

    // id (= index), chapter (its ChapterInfo id), belong, map name, map, map image, difficulty, mode, gold, silver, copper,
    // time limit, prop, traffic, coins, direction, laps, car limited, car, players, ratio AI, ratio time, gift
    public static readonly LevelInfo[] datas = new LevelInfo[]
    {
        new LevelInfo(0, null, GUIDE, 1013, "map01", "img_map01", 1, 0, 1, 2, 3, 0, 0, 0, "COIN_FEW", true, 2, true, 0, 3, 0.8f, 1f, GiftInfoData.GIFT_BEGINNER),
        new LevelInfo(1, CH1, CAREER, 1013, "map01", "img_map01", 1, 0, 1, 2, 3, 0, 0, 0, "COIN_FEW", false, 2, false, 0, 5, 1f, 1f, null),
        new LevelInfo(2, CH1, CAREER, 1013, "map01", "img_map01", 1, 0, 1, 2, 3, 0, 0, 0, "COIN_FEW", true, 2, false, 0, 3, 1f, 1f, null),
        new LevelInfo(3, CH1, CAREER, 1013, "map01", "img_map01", 1, 1, 70, 80, 90, 120, 0, 0, "COIN_FEW", false, 1, false, 0, 3, 1f, 1f, null),
        new LevelInfo(4, CH1, CAREER, 1013, "map01", "img_map01", 1, 3, 150, 100, 50, 90, 1, 0, "COIN_MUCH", true, 1, false, 0, 3, 1f, 1f, null),
        new LevelInfo(5, CH1, CAREER, 1013, "map01", "img_map01", 1, 2, 10, 6, 2, 90, 1, 1, "COIN_FEW", false, 1, false, 0, 3, 1f, 1f, GiftInfoData.GIFT_SUPERPACK),
        new LevelInfo(6, CH1, CAREER, 1013, "map01", "img_map01", 1, 0, 1, 2, 3, 0, 0, 0, "COIN_FEW", true, 2, false, 1, 5, 1f, 1f, null),
        new LevelInfo(7, CH1, CAREER, 1013, "map01", "img_map01", 1, 5, 1500, 1000, 500, 90, 1, 0, "COIN_FEW", false, 1, false, 1, 3, 1f, 1f, GiftInfoData.GIFT_DRIFT),
        new LevelInfo(8, CH1, SPECIAL, 1013, "map01", "img_map01", 2, 0, 1, 2, 3, 0, 0, 0, "COIN_FEW", true, 2, true, 2, 5, 1f, 1f, null),
        new LevelInfo(9, CH1, CAREER, 1013, "map01", "img_map01", 1, 4, 3, 2, 1, 120, 1, 0, "COIN_FEW", false, 1, false, 2, 3, 1f, 1f, null),
        new LevelInfo(10, CH2, CAREER, 1014, "map02", "img_map02", 2, 0, 1, 2, 3, 0, 0, 0, "COIN_FEW", true, 2, false, 1, 3, 1f, 1f, null),
        new LevelInfo(11, CH2, CAREER, 1014, "map02", "img_map02", 2, 1, 80, 90, 100, 130, 0, 0, "COIN_FEW", false, 1, false, 1, 3, 1f, 1f, null),
        new LevelInfo(12, CH2, CAREER, 1014, "map02", "img_map02", 2, 3, 200, 150, 100, 90, 1, 0, "COIN_MUCH", true, 1, false, 1, 3, 1f, 1f, null),
        new LevelInfo(13, CH2, CAREER, 1014, "map02", "img_map02", 2, 0, 1, 2, 3, 0, 0, 0, "COIN_FEW", false, 2, false, 4, 3, 1f, 1f, GiftInfoData.GIFT_ADVANCED),
        new LevelInfo(14, CH2, CAREER, 1014, "map02", "img_map02", 2, 2, 12, 8, 4, 90, 1, 1, "COIN_FEW", true, 1, false, 3, 3, 1f, 1f, null),
        new LevelInfo(15, CH2, CAREER, 1014, "map02", "img_map02", 2, 5, 1800, 1300, 800, 90, 1, 0, "COIN_FEW", false, 1, false, 4, 3, 1f, 1f, GiftInfoData.GIFT_DRIFT2),
        new LevelInfo(16, CH2, CAREER, 1014, "map02", "img_map02", 2, 4, 3, 2, 1, 120, 1, 0, "COIN_FEW", true, 1, false, 2, 3, 1f, 1f, null),
        new LevelInfo(17, CH2, SPECIAL, 1014, "map02", "img_map02", 3, 0, 1, 2, 3, 0, 0, 0, "COIN_FEW", false, 2, true, 9, 5, 1f, 1f, null),
        new LevelInfo(18, CH2, CAREER, 1014, "map02", "img_map02", 2, 0, 1, 2, 3, 0, 0, 0, "COIN_FEW", true, 2, false, 3, 3, 1f, 1f, null),
        new LevelInfo(19, CH2, CAREER, 1014, "map02", "img_map02", 2, 1, 80, 90, 100, 130, 0, 0, "COIN_FEW", false, 1, false, 3, 3, 1f, 1f, null),
        new LevelInfo(20, CH2, CAREER, 1014, "map02", "img_map02", 2, 0, 1, 2, 3, 0, 0, 0, "COIN_FEW", true, 2, false, 4, 5, 1f, 1f, null),
        new LevelInfo(21, CH2, CAREER, 1014, "map02", "img_map02", 2, 3, 200, 150, 100, 90, 1, 0, "COIN_MUCH", false, 1, false, 4, 3, 1f, 1f, null),
        new LevelInfo(22, CH2, SPECIAL, 1014, "map02", "img_map02", 3, 0, 1, 2, 3, 0, 0, 0, "COIN_FEW", true, 2, true, 1, 5, 1f, 1f, null),
        new LevelInfo(23, CH2, SPECIAL, 1014, "map02", "img_map02", 3, 0, 1, 2, 3, 0, 0, 0, "COIN_FEW", false, 2, true, 7, 5, 1f, 1f, null),
        new LevelInfo(24, CH2, CAREER, 1014, "map02", "img_map02", 2, 0, 1, 2, 3, 0, 0, 0, "COIN_FEW", true, 2, false, 5, 3, 1f, 1f, GiftInfoData.GIFT_SUPERPACK),
        new LevelInfo(25, CH3, CAREER, 1015, "map03", "img_map03", 3, 1, 90, 100, 110, 140, 0, 0, "COIN_FEW", false, 1, false, 4, 3, 1f, 1f, null),
        new LevelInfo(26, CH3, CAREER, 1015, "map03", "img_map03", 3, 0, 1, 2, 3, 0, 0, 0, "COIN_FEW", true, 2, false, 5, 3, 1f, 1f, null),
        new LevelInfo(27, CH3, CAREER, 1015, "map03", "img_map03", 3, 2, 14, 10, 6, 90, 1, 1, "COIN_FEW", false, 1, false, 3, 3, 1f, 1f, null),
        new LevelInfo(28, CH3, CAREER, 1015, "map03", "img_map03", 3, 0, 1, 2, 3, 0, 0, 0, "COIN_FEW", true, 2, false, 8, 3, 1f, 1f, null),
        new LevelInfo(29, CH3, CAREER, 1015, "map03", "img_map03", 3, 0, 1, 2, 3, 0, 0, 0, "COIN_FEW", false, 2, false, 6, 5, 1f, 1f, null),
        new LevelInfo(30, CH3, CAREER, 1015, "map03", "img_map03", 3, 5, 2100, 1600, 1100, 90, 1, 0, "COIN_FEW", true, 1, false, 6, 3, 1f, 1f, GiftInfoData.GIFT_DRIFT2),
        new LevelInfo(31, CH3, CAREER, 1015, "map03", "img_map03", 3, 3, 250, 200, 150, 90, 1, 0, "COIN_MUCH", false, 1, false, 5, 3, 1f, 1f, null),
        new LevelInfo(32, CH3, SPECIAL, 1015, "map03", "img_map03", 4, 0, 1, 2, 3, 0, 0, 0, "COIN_FEW", true, 2, true, 8, 5, 1f, 1f, null),
        new LevelInfo(33, CH3, CAREER, 1015, "map03", "img_map03", 3, 0, 1, 2, 3, 0, 0, 0, "COIN_FEW", false, 2, false, 9, 3, 1f, 1f, null),
        new LevelInfo(34, CH3, CAREER, 1015, "map03", "img_map03", 3, 4, 3, 2, 1, 120, 1, 0, "COIN_FEW", true, 1, false, 6, 3, 1f, 1f, null),
        new LevelInfo(35, CH3, CAREER, 1015, "map03", "img_map03", 3, 0, 1, 2, 3, 0, 0, 0, "COIN_FEW", false, 2, false, 9, 3, 1f, 1f, null),
        new LevelInfo(36, CH3, CAREER, 1015, "map03", "img_map03", 3, 2, 14, 10, 6, 90, 1, 1, "COIN_FEW", true, 1, false, 7, 3, 1f, 1f, null),
        new LevelInfo(37, CH3, SPECIAL, 1015, "map03", "img_map03", 4, 0, 1, 2, 3, 0, 0, 0, "COIN_FEW", false, 2, true, 3, 5, 1f, 1f, null),
        new LevelInfo(38, CH3, SPECIAL, 1015, "map03", "img_map03", 4, 0, 1, 2, 3, 0, 0, 0, "COIN_FEW", true, 2, true, 4, 5, 1f, 1f, null),
        new LevelInfo(39, CH3, CAREER, 1015, "map03", "img_map03", 3, 0, 1, 2, 3, 0, 0, 0, "COIN_FEW", false, 2, false, 9, 3, 1f, 1f, GiftInfoData.GIFT_SUPERPACK),
        new LevelInfo(40, CH4, CAREER, 1016, "map04", "img_map04", 4, 1, 100, 110, 120, 150, 0, 0, "COIN_FEW", true, 1, false, 9, 3, 1f, 1f, null),
        new LevelInfo(41, CH4, CAREER, 1016, "map04", "img_map04", 4, 2, 16, 12, 8, 90, 1, 1, "COIN_FEW", false, 1, false, 7, 3, 1f, 1f, null),
        new LevelInfo(42, CH4, CAREER, 1016, "map04", "img_map04", 4, 0, 1, 2, 3, 0, 0, 0, "COIN_FEW", true, 2, false, 10, 3, 1f, 1f, null),
        new LevelInfo(43, CH4, CAREER, 1016, "map04", "img_map04", 4, 0, 1, 2, 3, 0, 0, 0, "COIN_FEW", false, 2, false, 10, 5, 1f, 1f, null),
        new LevelInfo(44, CH4, CAREER, 1016, "map04", "img_map04", 4, 5, 2400, 1900, 1400, 90, 1, 0, "COIN_FEW", true, 1, false, 10, 3, 1f, 1f, GiftInfoData.GIFT_DRIFT2),
        new LevelInfo(45, CH4, CAREER, 1016, "map04", "img_map04", 4, 3, 300, 250, 200, 90, 1, 0, "COIN_MUCH", false, 1, false, 9, 3, 1f, 1f, null),
        new LevelInfo(46, CH4, CAREER, 1016, "map04", "img_map04", 4, 0, 1, 2, 3, 0, 0, 0, "COIN_FEW", true, 2, false, 10, 3, 1f, 1f, null),
        new LevelInfo(47, CH4, SPECIAL, 1016, "map04", "img_map04", 5, 0, 1, 2, 3, 0, 0, 0, "COIN_FEW", false, 2, true, 11, 5, 1f, 1f, null),
        new LevelInfo(48, CH4, CAREER, 1016, "map04", "img_map04", 4, 0, 1, 2, 3, 0, 0, 0, "COIN_FEW", true, 2, false, 11, 3, 1f, 1f, null),
        new LevelInfo(49, CH4, CAREER, 1016, "map04", "img_map04", 4, 4, 3, 2, 1, 120, 1, 0, "COIN_FEW", false, 1, false, 10, 3, 1f, 1f, null),
        new LevelInfo(50, CH4, CAREER, 1016, "map04", "img_map04", 4, 2, 16, 12, 8, 90, 1, 1, "COIN_FEW", true, 1, false, 7, 3, 1f, 1f, null),
        new LevelInfo(51, CH4, CAREER, 1016, "map04", "img_map04", 4, 0, 1, 2, 3, 0, 0, 0, "COIN_FEW", false, 2, false, 11, 3, 1f, 1f, null),
        new LevelInfo(52, CH4, SPECIAL, 1016, "map04", "img_map04", 5, 0, 1, 2, 3, 0, 0, 0, "COIN_FEW", true, 2, true, 5, 5, 1f, 1f, null),
        new LevelInfo(53, CH4, SPECIAL, 1016, "map04", "img_map04", 5, 0, 1, 2, 3, 0, 0, 0, "COIN_FEW", false, 2, true, 6, 5, 1f, 1f, null),
        new LevelInfo(54, CH4, CAREER, 1016, "map04", "img_map04", 4, 0, 1, 2, 3, 0, 0, 0, "COIN_FEW", true, 2, false, 11, 3, 1f, 1f, GiftInfoData.GIFT_SUPERPACK),
        new LevelInfo(55, CH5, CAREER, 1017, "map05", "img_map05", 5, 1, 110, 120, 130, 160, 0, 0, "COIN_FEW", false, 1, false, 11, 3, 1f, 1f, null),
        new LevelInfo(56, CH5, CAREER, 1017, "map05", "img_map05", 5, 0, 1, 2, 3, 0, 0, 0, "COIN_FEW", true, 2, false, 11, 3, 1f, 1f, null),
        new LevelInfo(57, CH5, CAREER, 1017, "map05", "img_map05", 5, 5, 2700, 2200, 1700, 90, 1, 0, "COIN_FEW", false, 1, false, 10, 3, 1f, 1f, GiftInfoData.GIFT_DRIFT2),
        new LevelInfo(58, CH5, CAREER, 1017, "map05", "img_map05", 5, 2, 18, 14, 10, 90, 1, 1, "COIN_FEW", true, 1, false, 7, 3, 1f, 1f, null),
        new LevelInfo(59, CH5, SPECIAL, 1017, "map05", "img_map05", 5, 0, 1, 2, 3, 0, 0, 0, "COIN_FEW", false, 2, true, 10, 5, 1f, 1f, null),
        new LevelInfo(60, CH5, CAREER, 1017, "map05", "img_map05", 5, 0, 1, 2, 3, 0, 0, 0, "COIN_FEW", true, 2, false, 11, 3, 1f, 1f, null),
        new LevelInfo(61, null, BATTLE, 1015, "map03", "img_map03", 3, 1, 90, 100, 110, 140, 0, 0, "COIN_FEW", false, 1, false, 5, 3, 1f, 1f, null),
        new LevelInfo(62, null, BATTLE, 1015, "map03", "img_map03", 3, 2, 14, 10, 6, 90, 1, 1, "COIN_FEW", true, 1, false, 7, 3, 1f, 1f, null),
        new LevelInfo(63, null, BATTLE, 1015, "map03", "img_map03", 3, 5, 2100, 1600, 1100, 90, 1, 0, "COIN_FEW", false, 1, false, 6, 3, 1f, 1f, null),
        new LevelInfo(64, null, TEST, 1013, "map01", "img_map01", 1, 1, 70, 80, 90, 120, 0, 0, "COIN_FEW", true, 1, true, 1, 0, 1f, 1f, null)
    };
}
