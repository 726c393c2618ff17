/*
 * Describes one battle ranking award tier: a rank image, localized name and description ids, label
 * colours, an optional rank range, and gifts per match type. The constructor turns the rows of the
 * two-column gift table into a dictionary from match type to GiftInfo, looked up by gift id.
 * GetGiftInfo reads from that dictionary and returns an empty GiftInfo when nothing usable is
 * found.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleAwardInfo {

    private string imgRank;
    private int nameId;
    private int descId;
    private Color labelRankColor;
    private Color labelGiftColor;
    /// <summary>
    /// Nullable, so a tier can leave either end of its rank range open.
    /// </summary>
    private int? rangeStart;
    private int? rangeEnd;

    /// <summary>
    /// Each row holds a match type in column 0 and a gift id in column 1.
    /// </summary>
    private int[,] giftArray;
    private Dictionary<int, GiftInfo> giftMap;

    public BattleAwardInfo(string imgRank, int nameId, int descId, Color labelRankColor, Color labelGiftColor, int? rangeStart, int? rangeEnd, int[,] giftArray) {
        this.imgRank = imgRank;
        this.nameId = nameId;
        this.descId = descId;
        this.labelRankColor = labelRankColor;
        this.labelGiftColor = labelGiftColor;
        this.rangeStart = rangeStart;
        this.rangeEnd = rangeEnd;

        this.giftArray = giftArray;
        this.giftMap = new Dictionary<int,GiftInfo>();
        // Length counts every cell, so halving it gives the number of rows. A 3×2 table has Length
        // 6 and therefore 3 rows. A repeated match type makes Dictionary.Add throw.
        for (int i = 0; i < giftArray.Length / 2; i++) {
            this.giftMap.Add(giftArray[i, 0], GiftInfoModel.GetGiftInfoById(giftArray[i, 1]));
        }
    }

    public GiftInfo GetGiftInfo(int matchType) {
        GiftInfo info;
        // Callers always get an object: a missing match type, or a gift id that resolved to null,
        // yields a new empty GiftInfo.
        if (!this.giftMap.TryGetValue(matchType, out info) || info == null) {
            info = new GiftInfo();
        }

        return info;
    }

    public string ImgRank {
        get { return imgRank; }
        set { imgRank = value; }
    }

    public int NameId {
        get { return nameId; }
        set { nameId = value; }
    }

    public int DescId {
        get { return descId; }
        set { descId = value; }
    }

    public Color LabelRankColor {
        get { return labelRankColor; }
        set { labelRankColor = value; }
    }

    public Color LabelGiftColor {
        get { return labelGiftColor; }
        set { labelGiftColor = value; }
    }

    public int? RangeStart {
        get { return rangeStart; }
        set { rangeStart = value; }
    }

    public int? RangeEnd {
        get { return rangeEnd; }
        set { rangeEnd = value; }
    }
}
