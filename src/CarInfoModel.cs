using System.Collections.Generic;

public static class CarInfoModel
{
    public static CarInfo GetSelected()
    {
        throw new System.NotImplementedException();
    }

    public static CarInfo GetCarInfo(int id)
    {
        throw new System.NotImplementedException();
    }

    public static void ChooseTheCar(int carId)
    {
        throw new System.NotImplementedException();
    }

    public static List<CarInfo> GetCarInfoListByItemId(int itemId)
    {
        throw new System.NotImplementedException();
    }

    public static int GetClassSubCount(int classIndex)
    {
        throw new System.NotImplementedException();
    }

    public static int GetClassCount()
    {
        throw new System.NotImplementedException();
    }

    public static int GetCarClassIndex(CarInfo carInfo)
    {
        throw new System.NotImplementedException();
    }

    public static int GetCarItemIndex(int carId)
    {
        throw new System.NotImplementedException();
    }

    public static bool NeedShowTestCar()
    {
        throw new System.NotImplementedException();
    }

    public static List<CarInfo> GetLockedCarList()
    {
        throw new System.NotImplementedException();
    }
}
