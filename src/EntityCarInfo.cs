/// <summary>
/// Carries a car's id, class and four stats as plain ints; the CarInfo constructor drops the
/// fractional part of speed, acceleration and control, so 212.7 becomes 212.
/// </summary>
public class EntityCarInfo
{
    public int id;
    public int classType;
    public int maxSpeed;
    public int accele;
    public int control;
    public int crash;

    public EntityCarInfo()
    {
    }

    // the car as its owner has upgraded it
    public EntityCarInfo(CarInfo carInfo)
    {
        this.id = carInfo.Id;
        this.classType = carInfo.ClassType;
        this.maxSpeed = (int)carInfo.MaxSpeed;
        this.accele = (int)carInfo.Accele;
        this.control = (int)carInfo.Control;
        this.crash = carInfo.Crash;
    }
}
