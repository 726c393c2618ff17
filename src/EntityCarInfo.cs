public class EntityCarInfo
{
    public int id;
    public int classType;

    public EntityCarInfo()
    {
    }

    public EntityCarInfo(CarInfo carInfo)
    {
        this.id = carInfo.Id;
        this.classType = carInfo.ClassType;
    }
}
