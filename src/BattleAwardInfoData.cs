/*
 * Static table of four battle award tiers, each built from an icon name, two numeric ids, two
 * colors, two bounds and an int[,] table; BattleAwardInfoModel reads it by index and by rank.
 */
using UnityEngine;

public class BattleAwardInfoData {

    /// <summary>
    /// The sixth and seventh arguments run 1–1, 2–3, 4–10, then 11 with null for the last tier.
    /// Order matters, because GetAwardInfoByRank returns the first tier that fits. The last tier
    /// also has a null icon name.
    /// </summary>
    public static readonly BattleAwardInfo[] datas = new BattleAwardInfo[] { 
        new BattleAwardInfo(
            "ico_medal_1", 
            776, 
            780, 
            new Color(0.8f, 0.4f, 0.0f), 
            new Color(1.0f, 0.0f, 1.0f), 
            1, 
            1, 
            new int[,]{{1, 22}, {2, 26}, {5, 30}}
        ),
        new BattleAwardInfo(
            "ico_medal_2",
            777,
            781,
            new Color(0.4f, 0.4f, 0.4f),
            new Color(1.0f, 0.0f, 0.0f),
            2,
            3,
            new int[,] { { 1, 23 }, { 2, 27 }, { 5, 31 } }
        ),
        new BattleAwardInfo(
            "ico_medal_3",
            778,
            782,
            new Color(0.6f, 0.2f, 0.0f),
            new Color(1.0f, 0.8f, 0.0f),
            4,
            10,
            new int[,] { { 1, 24 }, { 2, 28 }, { 5, 32 } }
        ),
        new BattleAwardInfo(
            null,
            779,
            783,
            new Color(1.0f, 1.0f, 1.0f),
            new Color(0.6f, 0.6f, 0.6f),
            11,
            null,
            new int[,] { { 1, 25 }, { 2, 29 }, { 5, 33 } }
        )
    };
}
