/*
 * Collects, in data order, the treasure entries whose group equals the given name; an unknown
 * group gives an empty array rather than null.
 */
using System.Collections.Generic;

public static class TreasureInfoModel
{
    public static TreasureInfo[] GetTreasureArray(string group)
    {
        List<TreasureInfo> list = new List<TreasureInfo>();
        foreach (TreasureInfo info in TreasureInfoData.datas)
        {
            if (info.Group.Equals(group))
            {
                list.Add(info);
            }
        }
        return list.ToArray();
    }
}
