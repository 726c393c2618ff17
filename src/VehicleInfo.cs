public class VehicleInfo
{
    public bool isHero;
    private string name;
    private string head;
    private CarInfo carInfo;
    private int? intelligent;
    private PaintInfo paintInfo;

    public VehicleInfo(bool isHero, string name, string head, CarInfo carInfo, int? intelligent)
    {
        this.isHero = isHero;
        this.name = name;
        this.head = head;
        this.carInfo = carInfo;
        this.intelligent = intelligent;
    }

    public CarInfo CarInfo
    {
        get { return carInfo; }
    }

    public PaintInfo PaintInfo
    {
        get { return paintInfo; }
    }

    // the paint the car races in: its current one, else the car's first
    public void UpdateCarPaint()
    {
        paintInfo = carInfo.PaintCurrent ?? PaintInfoModel.GetPaintList(carInfo.Id)[0];
    }
}
