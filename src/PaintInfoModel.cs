/*
 * Finds paints by scanning the paint table: all paints of one car in table order, or one paint by
 * its id used as the index.
 */
using System.Collections.Generic;

public static class PaintInfoModel
{
    public static PaintInfo[] GetPaintList(int carId)
    {
        List<PaintInfo> list = new List<PaintInfo>();
        foreach (PaintInfo info in PaintInfoData.datas)
        {
            if (info.CarId == carId)
            {
                list.Add(info);
            }
        }
        return list.ToArray();
    }

    public static PaintInfo GetPaintInfo(int id)
    {
        return PaintInfoData.datas[id];
    }
}
