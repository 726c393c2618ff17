/// <summary>
/// Gives static, lazily cached access to assistant level data held in AssistantInfoData.datas, an
/// array indexed by level minus one. The maximum level is the array length. The current level comes
/// from GameSettings. Each cache is filled on first read. The current-level cache is refreshed only
/// by UpgradeAssistant. NextAssistantInfo returns a per-stat difference between the next and
/// current levels rather than totals.
/// </summary>
public class AssistantInfoModel {

    /// <summary>
    /// -1 marks the value as not yet computed, since a real length is never negative.
    /// </summary>
    private static int maxLevel = -1;
    public static int MaxLevel {
        get {
            if (maxLevel < 0) {
                maxLevel = AssistantInfoData.datas.Length;
            }
            return maxLevel;
        }
    }

    private static AssistantInfo maxAssistantInfo;
    public static AssistantInfo MaxAssistantInfo {
        get {
            if (maxAssistantInfo == null) {
                maxAssistantInfo = AssistantInfoData.datas[MaxLevel - 1];
            }
            return maxAssistantInfo;
        }
    }

    private static AssistantInfo currentAssistantInfo;
    public static AssistantInfo CurrentAssistantInfo {
        get {
            if (currentAssistantInfo == null) {
                // Levels are 1-based, so level 1 reads datas[0].
                currentAssistantInfo = AssistantInfoData.datas[GameSettings.AssistantLevel - 1];
            }
            return currentAssistantInfo;
        }
    }

    public static void UpgradeAssistant() {
        if (GameSettings.AddAssistantLevel()) {
            // The cache is reloaded only when GameSettings reports that the level was actually
            // raised.
            currentAssistantInfo = AssistantInfoData.datas[GameSettings.AssistantLevel - 1];
        }
    }

    public static AssistantInfo NextAssistantInfo() {
        int level = GameSettings.AssistantLevel + 1;
        if (level > MaxLevel) {
            return null;
        }

        // datas[AssistantLevel] is the entry for the next level. For example, at level 2 it is
        // datas[2], which is level 3.
        AssistantInfo nextLevelInfo = AssistantInfoData.datas[GameSettings.AssistantLevel];
        AssistantInfo nowLevelInfo = AssistantInfoData.datas[GameSettings.AssistantLevel - 1];

        // Each addition is the gain for upgrading. For example, N2O 1.5 at the next level minus
        // 1.0 now gives 0.5.
        return new AssistantInfo(nextLevelInfo.Level, nextLevelInfo.AdditionN2O - nowLevelInfo.AdditionN2O, nextLevelInfo.AdditionDash - nowLevelInfo.AdditionDash, nextLevelInfo.AdditionMagnet - nowLevelInfo.AdditionMagnet, nextLevelInfo.AdditionCoin - nowLevelInfo.AdditionCoin, nextLevelInfo.BuyId);
    }

}
