public class VehicleInfo
{
    public bool isHero;
    private string name;
    private string head;
    private CarInfo carInfo;
    private int? intelligent;

    public VehicleInfo(bool isHero, string name, string head, CarInfo carInfo, int? intelligent)
    {
        this.isHero = isHero;
        this.name = name;
        this.head = head;
        this.carInfo = carInfo;
        this.intelligent = intelligent;
    }

    public void UpdateCarPaint()
    {
        throw new System.NotImplementedException();
    }
}
