public class VehicleInfo
{
    public bool isHero;
    private CarInfo carInfo;
    private PaintInfo paintInfo;

    public VehicleInfo(bool isHero, string name, string head, CarInfo carInfo, int? intelligent)
    {
        this.isHero = isHero;
        this.carInfo = carInfo;
    }

    public CarInfo CarInfo
    {
        get { return carInfo; }
    }

    // the paint the car races in: its current one, else the car's first
    public void UpdateCarPaint()
    {
        paintInfo = carInfo.PaintCurrent ?? PaintInfoModel.GetPaintList(carInfo.Id)[0];
    }
}
