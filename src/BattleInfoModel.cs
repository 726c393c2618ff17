/*
 * Static accessors over GameSettings.BattleInfo that report whether a battle can start and how
 * many races it has.
 */
using UnityEngine;

public class BattleInfoModel {

    public static EntityBattleInfo BattleInfo {
        get { return GameSettings.BattleInfo; }
    }

    /// <summary>
    /// False when there is no info, the id is not positive, or IsReady is already set.
    /// </summary>
    public static bool BattleAble {
        get {
            if (BattleInfo == null || BattleInfo.id <= 0 || BattleInfo.IsReady) {
                return false;
            }

            return true;
        }
    }

    public static int RaceCount {
        // Throws when BattleInfo is null; check BattleAble or null first.
        get { return BattleInfo.raceList.Count; }
    }

}
