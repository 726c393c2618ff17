public static class UMengConstant
{
    public static void OnEvent(string eventId, string label)
    {
        throw new System.NotImplementedException();
    }

    public static void Buy(string item, int amount, int price)
    {
        throw new System.NotImplementedException();
    }

    public static void Bonus(string item, int amount, int price, int source)
    {
        throw new System.NotImplementedException();
    }

    public static void FinishLevel(string level)
    {
        throw new System.NotImplementedException();
    }

    public static void FailLevel(string level)
    {
        throw new System.NotImplementedException();
    }

    public static string FormatFPS()
    {
        throw new System.NotImplementedException();
    }

    public static void CheckFirstPassRace(LevelInfo levelInfo, int medalCount)
    {
        throw new System.NotImplementedException();
    }

    public static void CheckFirstPassRaceNormalAll()
    {
        throw new System.NotImplementedException();
    }

    public static void CheckFirstPassRaceSpecialAll()
    {
        throw new System.NotImplementedException();
    }

    public static void CheckFirstPassRaceAll()
    {
        throw new System.NotImplementedException();
    }

    public static void CheckFirstAssistView()
    {
        throw new System.NotImplementedException();
    }

    public static void CheckFirstAssistUp()
    {
        throw new System.NotImplementedException();
    }

    public static void CheckFirstCarPackage()
    {
        throw new System.NotImplementedException();
    }

    public static void CheckFirstTryViewFromGarage()
    {
        throw new System.NotImplementedException();
    }

    public static void CheckFirstClickStart()
    {
        throw new System.NotImplementedException();
    }

    public static void CheckFirstCarEquipView()
    {
        throw new System.NotImplementedException();
    }

    public static void CheckFirstIntoCar()
    {
        throw new System.NotImplementedException();
    }

    public static void CheckFirstGarageView()
    {
        throw new System.NotImplementedException();
    }

    public static void CheckFirstClickCar()
    {
        throw new System.NotImplementedException();
    }

    public static void CheckFirstLevelDetailView()
    {
        throw new System.NotImplementedException();
    }

    public static void CheckFirstMainView()
    {
        throw new System.NotImplementedException();
    }

    public static void CheckFirstVisitMainView()
    {
        throw new System.NotImplementedException();
    }

    public static void CheckFirstTryView()
    {
        throw new System.NotImplementedException();
    }

    public static void CheckFirstCheckin()
    {
        throw new System.NotImplementedException();
    }

    public static void CheckFirstGiftView()
    {
        throw new System.NotImplementedException();
    }

    public static void CheckFirstClickLevel()
    {
        throw new System.NotImplementedException();
    }

    public static void CheckFirstEndRaceGuide()
    {
        throw new System.NotImplementedException();
    }

    public static void CheckFirstIntoEquipGuide()
    {
        throw new System.NotImplementedException();
    }

    public static void CheckFirstEndEquipGuide()
    {
        throw new System.NotImplementedException();
    }

    public static void CheckFirstIntoCarGuide()
    {
        throw new System.NotImplementedException();
    }

    public static void CheckFirstEndCarGuide()
    {
        throw new System.NotImplementedException();
    }

    public static void CheckFirstIntoLevelGuide()
    {
        throw new System.NotImplementedException();
    }

    public static void CheckFirstEndLevelGuide()
    {
        throw new System.NotImplementedException();
    }

    public static void CheckFirstIntoMainGuide()
    {
        throw new System.NotImplementedException();
    }

    public static void CheckFirstEndMainGuide()
    {
        throw new System.NotImplementedException();
    }

    public static void CheckFirstEndGuide()
    {
        throw new System.NotImplementedException();
    }

    public static void CheckFirstIntoRewardGuide()
    {
        throw new System.NotImplementedException();
    }

    public static void CheckFirstEndRewardGuide()
    {
        throw new System.NotImplementedException();
    }

    public static void CheckFirstLaunch()
    {
        throw new System.NotImplementedException();
    }
}
