/*
 * Wraps the UMeng SDK's event call in named helpers. Buy and Bonus join their numbers into one
 * underscore-separated label. Each CheckFirst helper passes a fixed name to CheckFirst, which
 * keeps one PlayerPrefs flag per name, so its First event goes out only while that flag is unset.
 */
using UnityEngine;

// the analytics (UMeng): every call sends its event; the CheckFirst ones send theirs once per install
public static class UMengConstant
{
    /// <summary>
    /// Prefix of the PlayerPrefs keys that mark a First event as sent: the name Launch gives the
    /// key UMengFirst_Launch.
    /// </summary>
    private const string KEY_PRE_FIRST = "UMengFirst_";

    public static void OnEvent(string eventId, string label)
    {
        UMengSdk.OnEvent(eventId, label);
    }

    public static void Buy(string item, int amount, int price)
    {
        // Label example: item coin, amount 100 and price 5 give "coin_100_5".
        OnEvent("Buy", string.Format("{0}_{1}_{2}", item, amount, price));
    }

    public static void Bonus(string item, int amount, int price, int source)
    {
        // Same label as Buy with the source appended: coin, 100, 5 and source 2 give
        // "coin_100_5_2".
        OnEvent("Bonus", string.Format("{0}_{1}_{2}_{3}", item, amount, price, source));
    }

    public static void FinishLevel(string level)
    {
        OnEvent("FinishLevel", level);
    }

    public static void FailLevel(string level)
    {
        OnEvent("FailLevel", level);
    }

    // the mean frame rate since the start
    public static string FormatFPS()
    {
        // Frames counted, divided by seconds since startup and truncated. The divisor is at least
        // 1, so early calls neither divide by zero nor inflate the figure: 1800 frames at 60 s
        // give "30", and 20 frames at 0.4 s give "20".
        return ((int)(Time.frameCount / Mathf.Max(Time.realtimeSinceStartup, 1f))).ToString();
    }

    private static void CheckFirst(string name)
    {
        // A missing key reads as 0, so the event fires the first time a name is seen. The flag is
        // written before sending, so later calls with the same name do nothing.
        if (0 == PlayerPrefs.GetInt(KEY_PRE_FIRST + name, 0))
        {
            PlayerPrefs.SetInt(KEY_PRE_FIRST + name, 1);
            OnEvent("First", name);
        }
    }

    // the level's first pass, kept with its medals (ResultController reads it back)
    public static void CheckFirstPassRace(LevelInfo levelInfo, int medalCount)
    {
        // Unlike the CheckFirst helpers, this method keeps no flag of its own: it stores the medal
        // count under the level id and sends FirstPass on every call.
        GameSettings.SetLevelFirstPass(levelInfo.Id, medalCount);
        OnEvent("FirstPass", string.Format("{0}_{1}", levelInfo.SerialName, medalCount));
    }

    public static void CheckFirstPassRaceNormalAll()
    {
        // Each helper only fixes a name, which is both the First event's label and the tail of its
        // PlayerPrefs key, so renaming one sends its First event again on devices that had already
        // sent it.
        CheckFirst("PassRaceNormalAll");
    }

    public static void CheckFirstPassRaceSpecialAll()
    {
        CheckFirst("PassRaceSpecialAll");
    }

    public static void CheckFirstPassRaceAll()
    {
        CheckFirst("PassRaceAll");
    }

    public static void CheckFirstAssistView()
    {
        CheckFirst("AssistView");
    }

    public static void CheckFirstAssistUp()
    {
        CheckFirst("AssistUp");
    }

    public static void CheckFirstCarPackage()
    {
        CheckFirst("CarPackage");
    }

    public static void CheckFirstTryViewFromGarage()
    {
        CheckFirst("TryViewFromGarage");
    }

    public static void CheckFirstClickStart()
    {
        CheckFirst("ClickStart");
    }

    public static void CheckFirstCarEquipView()
    {
        CheckFirst("CarEquipView");
    }

    public static void CheckFirstIntoCar()
    {
        CheckFirst("IntoCar");
    }

    public static void CheckFirstGarageView()
    {
        CheckFirst("GarageView");
    }

    public static void CheckFirstClickCar()
    {
        CheckFirst("ClickCar");
    }

    public static void CheckFirstLevelDetailView()
    {
        CheckFirst("LevelDetailView");
    }

    public static void CheckFirstMainView()
    {
        CheckFirst("MainView");
    }

    public static void CheckFirstVisitMainView()
    {
        CheckFirst("VisitMainView");
    }

    public static void CheckFirstTryView()
    {
        CheckFirst("TryView");
    }

    public static void CheckFirstCheckin()
    {
        CheckFirst("Checkin");
    }

    public static void CheckFirstGiftView()
    {
        CheckFirst("GiftView");
    }

    public static void CheckFirstClickLevel()
    {
        CheckFirst("ClickLevel");
    }

    public static void CheckFirstEndRaceGuide()
    {
        CheckFirst("EndRaceGuide");
    }

    public static void CheckFirstIntoEquipGuide()
    {
        CheckFirst("IntoEquipGuide");
    }

    public static void CheckFirstEndEquipGuide()
    {
        CheckFirst("EndEquipGuide");
    }

    public static void CheckFirstIntoCarGuide()
    {
        CheckFirst("IntoCarGuide");
    }

    public static void CheckFirstEndCarGuide()
    {
        CheckFirst("EndCarGuide");
    }

    public static void CheckFirstIntoLevelGuide()
    {
        CheckFirst("IntoLevelGuide");
    }

    public static void CheckFirstEndLevelGuide()
    {
        CheckFirst("EndLevelGuide");
    }

    public static void CheckFirstIntoMainGuide()
    {
        CheckFirst("IntoMainGuide");
    }

    public static void CheckFirstEndMainGuide()
    {
        CheckFirst("EndMainGuide");
    }

    public static void CheckFirstEndGuide()
    {
        CheckFirst("EndGuide");
    }

    public static void CheckFirstIntoRewardGuide()
    {
        CheckFirst("IntoRewardGuide");
    }

    public static void CheckFirstEndRewardGuide()
    {
        CheckFirst("EndRewardGuide");
    }

    public static void CheckFirstLaunch()
    {
        CheckFirst("Launch");
    }
}
