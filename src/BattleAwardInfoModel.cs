/// <summary>
/// Static lookups into BattleAwardInfoData: by array index, by rank range, for the open-ended tier,
/// and for the tier count.
/// </summary>
public class BattleAwardInfoModel {

    public static BattleAwardInfo GetAwardInfo(int index) {
        // No bounds check, so an index outside 0..Length-1 throws.
        return BattleAwardInfoData.datas[index];
    }

    /// <summary>
    /// A null bound means no limit on that side. A rank below every start, such as 0, matches no
    /// tier and falls back to GetAwardInfoLast.
    /// </summary>
    public static BattleAwardInfo GetAwardInfoByRank(int rank) {

        foreach (BattleAwardInfo tmp in BattleAwardInfoData.datas) {
            int? rs = tmp.RangeStart;
            int? re = tmp.RangeEnd;

            if (rs != null && rank < rs) {
                continue;
            }
            if (re != null && rank > re) {
                continue;
            }

            return tmp;
        }

        return GetAwardInfoLast();
    }

    /// <summary>
    /// Returns the first tier with a start but no end. If there is none, it returns the last array
    /// element, which throws when the table is empty.
    /// </summary>
    public static BattleAwardInfo GetAwardInfoLast() {
        BattleAwardInfo result = null;
        foreach (BattleAwardInfo tmp in BattleAwardInfoData.datas) {
            int? rs = tmp.RangeStart;
            int? re = tmp.RangeEnd;

            if (rs != null && re == null) {
                result = tmp;
                break;
            }
        }
        if (result == null) {
            result = BattleAwardInfoData.datas[BattleAwardInfoData.datas.Length - 1];
        }
        return result;
    }

    public static int GetAwardCount() {
        return BattleAwardInfoData.datas.Length;
    }

}
