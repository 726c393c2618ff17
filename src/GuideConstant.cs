using UnityEngine;

// which guide is due: the guides come one after another, in the order the game meets them, each once
public static class GuideConstant
{
    private enum StageEnum { two, one, three, simpleMain, simpleLevel, simpleCar, simpleCarEquip, simpleResultWin, done }

    private const string KEY_GUIDE_STAGE = "GuideStage";

    private static StageEnum Stage
    {
        get { return (StageEnum)PlayerPrefs.GetInt(KEY_GUIDE_STAGE, 0); }
        set { PlayerPrefs.SetInt(KEY_GUIDE_STAGE, (int)value); }
    }

    // finishing (or skipping) the guide due goes on to the next one
    private static void Finish(StageEnum stage)
    {
        if (Stage == stage)
        {
            Stage = stage + 1;
        }
    }

    // the result guides and the reward guide after the first race
    public static bool NeedShowGuideOne()
    {
        return StageEnum.one == Stage;
    }

    // the main feature guide at the first start, and the garage's part of it
    public static bool NeedShowGuideTwo()
    {
        return StageEnum.two == Stage;
    }

    // the assistant guide
    public static bool NeedShowGuideThree()
    {
        return StageEnum.three == Stage;
    }

    public static bool NeedShowGuideSimpleMain()
    {
        return StageEnum.simpleMain == Stage;
    }

    public static bool NeedShowGuideSimpleLevel()
    {
        return StageEnum.simpleLevel == Stage;
    }

    public static bool NeedShowGuideSimpleCar()
    {
        return StageEnum.simpleCar == Stage;
    }

    public static bool NeedShowGuideSimpleCarEquip()
    {
        return StageEnum.simpleCarEquip == Stage;
    }

    public static bool NeedShowGuideSimpleResultWin()
    {
        return StageEnum.simpleResultWin == Stage;
    }

    // the first race's result ends the main guide (two); one is ended by its own guide (the reward guide's last
    // step, a skip), not by a later result
    public static void FinishGuideOne()
    {
        if (StageEnum.two == Stage || (StageEnum.one == Stage && null != GameObject.FindGameObjectWithTag("ViewGuide")))
        {
            Stage = Stage + 1;
        }
    }

    public static void FinishGuideTwo()
    {
        Finish(StageEnum.two);
    }

    public static void FinishGuideThree()
    {
        Finish(StageEnum.three);
    }

    public static void FinishGuideSimpleMain()
    {
        Finish(StageEnum.simpleMain);
    }

    public static void FinishGuideSimpleCar()
    {
        Finish(StageEnum.simpleCar);
    }

    public static void FinishGuideSimpleCarEquip()
    {
        Finish(StageEnum.simpleCarEquip);
    }

    public static void FinishGuideSimpleLevel()
    {
        Finish(StageEnum.simpleLevel);
    }

    public static void FinishGuideSimpleResultWin()
    {
        Finish(StageEnum.simpleResultWin);
    }
}
