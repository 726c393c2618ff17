public static class PaintInfoModel
{
    public static PaintInfo[] GetPaintList(int carId)
    {
        throw new System.NotImplementedException();
    }
}
