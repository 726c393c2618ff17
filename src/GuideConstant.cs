public static class GuideConstant
{
    public static bool NeedShowGuideOne()
    {
        throw new System.NotImplementedException();
    }

    public static bool NeedShowGuideTwo()
    {
        throw new System.NotImplementedException();
    }

    public static bool NeedShowGuideThree()
    {
        throw new System.NotImplementedException();
    }

    public static bool NeedShowGuideSimpleMain()
    {
        throw new System.NotImplementedException();
    }

    public static bool NeedShowGuideSimpleCar()
    {
        throw new System.NotImplementedException();
    }

    public static bool NeedShowGuideSimpleCarEquip()
    {
        throw new System.NotImplementedException();
    }

    public static bool NeedShowGuideSimpleResultWin()
    {
        throw new System.NotImplementedException();
    }

    public static void FinishGuideOne()
    {
        throw new System.NotImplementedException();
    }

    public static void FinishGuideThree()
    {
        throw new System.NotImplementedException();
    }

    public static void FinishGuideSimpleMain()
    {
        throw new System.NotImplementedException();
    }

    public static void FinishGuideSimpleCar()
    {
        throw new System.NotImplementedException();
    }

    public static void FinishGuideSimpleCarEquip()
    {
        throw new System.NotImplementedException();
    }

    public static void FinishGuideSimpleLevel()
    {
        throw new System.NotImplementedException();
    }

    public static void FinishGuideSimpleResultWin()
    {
        throw new System.NotImplementedException();
    }
}
