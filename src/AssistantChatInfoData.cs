/// <summary>
/// Static chat table grouped by scene, with one id constant per entry. AssistantChatInfoModel scans
/// the groups to choose a line for a scene and a method.
/// </summary>
public class AssistantChatInfoData {

    /// <summary>
    /// Entry ids run from 0 to 28 with no gaps across all scenes; main takes 0 to 11, which is 12
    /// entries.
    /// </summary>
    public const int CHAT_MAIN_1 = 0;
    public const int CHAT_MAIN_2 = 1;
    public const int CHAT_MAIN_3 = 2;
    public const int CHAT_MAIN_4 = 3;
    public const int CHAT_MAIN_5 = 4;
    public const int CHAT_MAIN_6 = 5;
    public const int CHAT_MAIN_7 = 6;
    public const int CHAT_MAIN_8 = 7;
    public const int CHAT_MAIN_9 = 8;
    public const int CHAT_MAIN_10 = 9;
    public const int CHAT_MAIN_11 = 10;
    public const int CHAT_MAIN_12 = 11;

    /// <summary>
    /// Upgrade ids go on from where main stops, 12 to 21, which is 10 entries, so adding a main
    /// line means renumbering everything after it.
    /// </summary>
    public const int CHAT_UPGRADE_1 = 12;
    public const int CHAT_UPGRADE_2 = 13;
    public const int CHAT_UPGRADE_3 = 14;
    public const int CHAT_UPGRADE_4 = 15;
    public const int CHAT_UPGRADE_5 = 16;
    public const int CHAT_UPGRADE_6 = 17;
    public const int CHAT_UPGRADE_7 = 18;
    public const int CHAT_UPGRADE_8 = 19;
    public const int CHAT_UPGRADE_9 = 20;
    public const int CHAT_UPGRADE_10 = 21;

    /// <summary>
    /// Coup ids are 22 to 28, 7 entries, one for each coup method.
    /// </summary>
    public const int CHAT_COUP_1 = 22;
    public const int CHAT_COUP_2 = 23;
    public const int CHAT_COUP_3 = 24;
    public const int CHAT_COUP_4 = 25;
    public const int CHAT_COUP_5 = 26;
    public const int CHAT_COUP_6 = 27;
    public const int CHAT_COUP_7 = 28;

    /// <summary>
    /// One past the last id, equal to the total entry count: 12 + 10 + 7 = 29.
    /// </summary>
    public const int _ID_MAX = 29;

    /// <summary>
    /// One inner array per scene, in the order main, upgrade, coup. GetChatInfo finds a group by
    /// the Scene of its first element only, so every entry in a group must share that scene, and an
    /// empty group would make aci[0] throw. All main and upgrade entries use random, so any of them
    /// can be picked. Each coup entry has its own method, so each coup method maps to exactly one
    /// chat. In every entry ChatId equals id + 712; for example CHAT_COUP_7 (28) maps to 740.
    /// </summary>
    public static readonly AssistantChatInfo[][] datas = new AssistantChatInfo[][] {

        new AssistantChatInfo[] { new AssistantChatInfo(CHAT_MAIN_1, AssistantChatInfo.SceneEnum.main.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 712),
                                  new AssistantChatInfo(CHAT_MAIN_2, AssistantChatInfo.SceneEnum.main.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 713),
                                  new AssistantChatInfo(CHAT_MAIN_3, AssistantChatInfo.SceneEnum.main.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 714),
                                  new AssistantChatInfo(CHAT_MAIN_4, AssistantChatInfo.SceneEnum.main.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 715),
                                  new AssistantChatInfo(CHAT_MAIN_5, AssistantChatInfo.SceneEnum.main.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 716),
                                  new AssistantChatInfo(CHAT_MAIN_6, AssistantChatInfo.SceneEnum.main.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 717),
                                  new AssistantChatInfo(CHAT_MAIN_7, AssistantChatInfo.SceneEnum.main.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 718),
                                  new AssistantChatInfo(CHAT_MAIN_8, AssistantChatInfo.SceneEnum.main.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 719),
                                  new AssistantChatInfo(CHAT_MAIN_9, AssistantChatInfo.SceneEnum.main.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 720),
                                  new AssistantChatInfo(CHAT_MAIN_10, AssistantChatInfo.SceneEnum.main.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 721),
                                  new AssistantChatInfo(CHAT_MAIN_11, AssistantChatInfo.SceneEnum.main.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 722),
                                  new AssistantChatInfo(CHAT_MAIN_12, AssistantChatInfo.SceneEnum.main.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 723) },

        new AssistantChatInfo[] { new AssistantChatInfo(CHAT_UPGRADE_1, AssistantChatInfo.SceneEnum.upgrade.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 724),
                                  new AssistantChatInfo(CHAT_UPGRADE_2, AssistantChatInfo.SceneEnum.upgrade.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 725),
                                  new AssistantChatInfo(CHAT_UPGRADE_3, AssistantChatInfo.SceneEnum.upgrade.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 726),
                                  new AssistantChatInfo(CHAT_UPGRADE_4, AssistantChatInfo.SceneEnum.upgrade.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 727),
                                  new AssistantChatInfo(CHAT_UPGRADE_5, AssistantChatInfo.SceneEnum.upgrade.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 728),
                                  new AssistantChatInfo(CHAT_UPGRADE_6, AssistantChatInfo.SceneEnum.upgrade.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 729),
                                  new AssistantChatInfo(CHAT_UPGRADE_7, AssistantChatInfo.SceneEnum.upgrade.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 730),
                                  new AssistantChatInfo(CHAT_UPGRADE_8, AssistantChatInfo.SceneEnum.upgrade.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 731),
                                  new AssistantChatInfo(CHAT_UPGRADE_9, AssistantChatInfo.SceneEnum.upgrade.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 732),
                                  new AssistantChatInfo(CHAT_UPGRADE_10, AssistantChatInfo.SceneEnum.upgrade.ToString(), AssistantChatInfo.MethodEnum.random.ToString(), 733)},

        new AssistantChatInfo[] { new AssistantChatInfo(CHAT_COUP_1, AssistantChatInfo.SceneEnum.coup.ToString(), AssistantChatInfo.MethodEnum.time.ToString(), 734),
                                  new AssistantChatInfo(CHAT_COUP_2, AssistantChatInfo.SceneEnum.coup.ToString(), AssistantChatInfo.MethodEnum.rank.ToString(), 735),
                                  new AssistantChatInfo(CHAT_COUP_3, AssistantChatInfo.SceneEnum.coup.ToString(), AssistantChatInfo.MethodEnum.impact.ToString(), 736),
                                  new AssistantChatInfo(CHAT_COUP_4, AssistantChatInfo.SceneEnum.coup.ToString(), AssistantChatInfo.MethodEnum.survivor.ToString(), 737),
                                  new AssistantChatInfo(CHAT_COUP_5, AssistantChatInfo.SceneEnum.coup.ToString(), AssistantChatInfo.MethodEnum.coin.ToString(), 738),
                                  new AssistantChatInfo(CHAT_COUP_6, AssistantChatInfo.SceneEnum.coup.ToString(), AssistantChatInfo.MethodEnum.drift.ToString(), 739),
                                  new AssistantChatInfo(CHAT_COUP_7, AssistantChatInfo.SceneEnum.coup.ToString(), AssistantChatInfo.MethodEnum.general.ToString(), 740) }

    };
}
