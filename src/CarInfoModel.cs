/*
 * Finds cars in CarInfoData.datas: by id, which is the array index, by class, and by the selection
 * GameSettings keeps as a class index plus a position within that class. GetClassCount takes the
 * last car's ClassType + 1, so the data is read as ordered by class.
 */
using System.Collections.Generic;

public static class CarInfoModel
{
    private static List<CarInfo> GetClassList(int classIndex)
    {
        List<CarInfo> list = new List<CarInfo>();
        foreach (CarInfo info in CarInfoData.datas)
        {
            if (info.ClassType == classIndex)
            {
                list.Add(info);
            }
        }
        return list;
    }

    public static CarInfo GetSelected()
    {
        return GetClassList(GameSettings.IndexCarClass)[GameSettings.IndexCarItem];
    }

    public static CarInfo GetCarInfo(int id)
    {
        return CarInfoData.datas[id];
    }

    public static void ChooseTheCar(int carId)
    {
        GameSettings.IndexCarClass = GetCarClassIndex(GetCarInfo(carId));
        GameSettings.IndexCarItem = GetCarItemIndex(carId);
    }

    // itemId: bit i set for car i
    public static List<CarInfo> GetCarInfoListByItemId(int itemId)
    {
        List<CarInfo> list = new List<CarInfo>();
        foreach (CarInfo info in CarInfoData.datas)
        {
            // One bit per car id: itemId 5 (binary 101) gives cars 0 and 2.
            if ((itemId & (1 << info.Id)) != 0)
            {
                list.Add(info);
            }
        }
        return list;
    }

    public static int GetClassSubCount(int classIndex)
    {
        return GetClassList(classIndex).Count;
    }

    public static int GetClassCount()
    {
        return CarInfoData.datas[CarInfoData.datas.Length - 1].ClassType + 1;
    }

    public static int GetCarClassIndex(CarInfo carInfo)
    {
        return carInfo.ClassType;
    }

    public static int GetCarItemIndex(int carId)
    {
        // The car's position within its class list. ChooseTheCar saves it with the class, so that
        // GetSelected finds the same car again.
        return GetClassList(GetCarInfo(carId).ClassType).IndexOf(GetCarInfo(carId));
    }

    public static bool NeedShowTestCar()
    {
        return GetCarInfo(GameSettings.TestCarId).Locked;
    }

    public static List<CarInfo> GetLockedCarList()
    {
        List<CarInfo> list = new List<CarInfo>();
        foreach (CarInfo info in CarInfoData.datas)
        {
            if (info.Locked)
            {
                list.Add(info);
            }
        }
        return list;
    }
}
