/*
 * Opens the menu's other screens straight from their controllers, on a menu started from the
 * preload scene: daily sign-in, exchange codes, about, help, tasks, service, and the assistant
 * upgrade. The constructor runs StartMenu for each test, because xUnit builds a new instance per
 * test, and keeps the PrimaryController for pushing views and reading toasts. Sign-in cases are
 * set up by writing the last sign-in time, in seconds since DateTime's zero, together with the day
 * and run counters, then checking what the controller grants. Dispose fails a test if any
 * exception was logged.
 */
using System;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The menu's screens, each opened as the main menu's own handler opens it (its buttons are behind the expiry check).
public class MenuScreensTest : GameTest
{
    /// <summary>
    /// The menu controller; its children hold the toasts that LastToast reads.
    /// </summary>
    private readonly PrimaryController primary;

    public MenuScreensTest()
    {
        primary = StartMenu();
    }

    public override void Dispose()
    {
        AssertNoException();
        base.Dispose();
    }

    private string LastToast()
    {
        ToastWidget[] toasts = primary.GetComponentsInChildren<ToastWidget>();
        // The last toast child is taken as the newest one.
        return toasts[toasts.Length - 1].labelMsg.text;
    }

    private static string Seconds(DateTime time)
    {
        // Ticks are 100 ns each, so this gives whole seconds since DateTime's zero, with one day
        // being 86400 seconds; SignInDataTime is written in this form.
        return new TimeSpan(time.Ticks).TotalSeconds.ToString();
    }

    // signs in after a last sign-in at the given time on the given day of the run; false when there was nothing to sign
    private bool SignIn(DateTime last, int count, int countContinue)
    {
        GameSettings.SignInDataTime = Seconds(last);
        GameSettings.CountSignIn = count;
        GameSettings.CountSigninContinue = countContinue;
        // Returns false without clicking when the controller finds no sign-in due; otherwise it
        // presses sign in and waits for the view to finish.
        if (!SignInController.CheckShowSignIn(primary, null, null, false, false))
        {
            return false;
        }
        Click(Object.FindObjectOfType<SignInView>().btnSignIn);
        Engine.Wait(3f);
        return true;
    }

    [Fact]
    public void DailySignInGrantsTheDayAndReopensWithCloseOnly()
    {
        bool afterSign = false;
        // On a fresh save a sign-in is due: day 1 pays 1000 coins, shows toast 562, marks the item
        // as got, and the view closes itself within three seconds, after which the callback has
        // run.
        Assert.True(SignInController.CheckShowSignIn(primary, null, first => afterSign = true, false, true));
        SignInView view = Object.FindObjectOfType<SignInView>();
        Assert.Equal(7, view.panItem.GetComponentsInChildren<ItemSignInWidget>().Length);
        Click(view.Item2SignIn);
        Assert.Equal(1000, GameSettings.CountCoin);
        Assert.Equal(string.Format(i18n.GetString(562), i18n.GetString(5), 1000), LastToast());
        Assert.True(view.Item2SignIn.imgGetted.activeSelf);
        Engine.Wait(3f);
        Assert.True(afterSign);
        Assert.False(view);
        Assert.Equal(0, GameSettings.CountSignIn);

        // With these flags the check returns false yet still shows a view, with no item to sign
        // and a close-only button (string 520); pressing it leaves the coins unchanged.
        Assert.False(SignInController.CheckShowSignIn(primary, null, null, true, false));
        view = Object.FindObjectOfType<SignInView>();
        Assert.Null(view.Item2SignIn);
        Assert.Equal(i18n.GetString(520), view.btnSignIn.label.text);
        Click(view.btnSignIn);
        Assert.False(view);
        Assert.Equal(1000, GameSettings.CountCoin);
    }

    [Fact]
    public void SignInDayRules()
    {
        DateTime now = DateTime.Now;
        // yesterday, an hour off today's time (the rule skips a sign-in within 5 minutes of the last one's time)
        DateTime yesterday = now.AddDays(-1).AddHours(now.Hour < 12 ? 1 : -1);

        // A last sign-in of now leaves nothing to sign, and no view opens.
        Assert.False(SignIn(now, 2, 2));
        Assert.Null(Object.FindObjectOfType<SignInView>());

        // Signing the next day raises both counters from 2 to 3, and that day grants 5 nitro.
        Assert.True(SignIn(yesterday, 2, 2));
        Assert.Equal(3, GameSettings.CountSignIn);
        Assert.Equal(3, GameSettings.CountSigninContinue);
        Assert.Equal(5, GameSettings.CountN2O);

        // A two-day gap breaks the run: the run restarts at 1, the day count goes to 0, and the
        // first day's 1000 coins are paid.
        Assert.True(SignIn(now.AddDays(-2), 4, 4));
        Assert.Equal(0, GameSettings.CountSignIn);
        Assert.Equal(1, GameSettings.CountSigninContinue);
        Assert.Equal(1000, GameSettings.CountCoin);

        // The seventh day's award count is a car id; signing from count 5 with run 6 unlocks that
        // car and sets the count to 6.
        CarInfo car = CarInfoModel.GetCarInfo(DailyInfoData.datas[6].AwardCount);
        Assert.True(car.Locked);
        Assert.True(SignIn(yesterday, 5, 6));
        Assert.False(car.Locked);
        Assert.Equal(6, GameSettings.CountSignIn);

        // After the seventh day the count wraps to 0 while the run keeps growing to 8, and the
        // first day's coins are paid again, for 2000 in all.
        Assert.True(SignIn(yesterday, 6, 7));
        Assert.Equal(0, GameSettings.CountSignIn);
        Assert.Equal(8, GameSettings.CountSigninContinue);
        Assert.Equal(2000, GameSettings.CountCoin);
    }

    [Fact]
    public void ExchangeCodeTypedInThePlatformEditorGrantsTheGiftOnce()
    {
        // The code is typed into the platform's text editor; the last recorded platform call names
        // that editor, and typed text is delivered on the next step.
        primary.OnEnterExchangeCode(null);
        Assert.Equal("textEditor 6", PlatformSdk.Calls[PlatformSdk.Calls.Count - 1]);
        PlatformSdk.TypeText("wb0001");
        Engine.Step();
        Assert.Equal(1, GameSettings.HasGetExchangePackage);
        Assert.True(GiftInfoModel.GetExchangeGiftInfo().IsGot);
        Assert.NotEqual("无效兑换码！", LastToast());
    }

    [Fact]
    public void ExchangeCodeRules()
    {
        foreach (string code in new[] { "wb001", "WB0001", "wb000a", "aa0001", "wb0000", "wb0001", "wc0002", "wb0001" })
        {
            // Only lowercase "wb0001" is accepted, and only while the package is unclaimed;
            // validity is worked out before each call, so the second "wb0001" is expected to fail.
            bool valid = code == "wb0001" && GameSettings.HasGetExchangePackage == 0;
            primary.onExchangeCode(code);
            Assert.Equal(valid, LastToast() != "无效兑换码！");
        }
    }

    [Fact]
    public void AboutShowsItsLabelsFeedbackAndHomepage()
    {
        AbstractController about = AboutController.Create();
        primary.PushView(about);
        Engine.Step();
        AboutView view = about.GetComponent<AboutView>();
        Assert.Equal(i18n.GetString(396), view.titleBar.labelTitle.text);
        Assert.Equal(i18n.GetString(401), view.labelContact.text);
        for (int i = 0; i < 11; i++)
        {
            Click(view.btnTitle.transform);
        }
        Assert.Equal("wander", view.labelCopyright.text);
        Click(view.btnFeedback);
        Assert.Equal("feedback", PlatformSdk.Calls[PlatformSdk.Calls.Count - 1]);
        Click(view.labelHomepage);
        // The homepage opens as an http address built from Constant.VAL_HOMEPAGE.
        Assert.Equal("http://" + Constant.VAL_HOMEPAGE, Engine.OpenedUrls[Engine.OpenedUrls.Count - 1]);
        Click(view.titleBar.btnBack);
        // The back button destroys the controller, and a destroyed Unity object compares as false.
        Assert.False(about);
    }

    [Fact]
    public void HelpShowsThirteenQuestionsAndAnswers()
    {
        AbstractController help = HelpController.Create();
        primary.PushView(help);
        Engine.Step();
        ItemQAWidget[] items = help.GetComponentsInChildren<ItemQAWidget>();
        // Thirteen items: the first question is string 432 and the last answer is string 457.
        Assert.Equal(13, items.Length);
        Assert.Equal(i18n.GetString(432), items[0].labelQuestion.text);
        Assert.Equal(i18n.GetString(457), items[12].labelAnswer.text);
        Click(help.GetComponent<HelpView>().titleBar.btnBack);
        Assert.False(help);
    }

    [Fact]
    public void TasksShowProgressAndFinishedOnesAreClaimedOnce()
    {
        string inning = TaskInfo.ScopeEnum.inning.ToString(), more = TaskInfo.ConditionEnum.more.ToString(), coin = TaskInfo.TypeEnum.coin_amount.ToString();
        PrimaryView menu = primary.GetComponent<PrimaryView>();
        bool closed = false;
        // Local helper that creates the task screen with the menu's count update and a close
        // callback, checks there is one item per task, and returns the fourth item, the coin task.
        ItemTaskWidget Open()
        {
            TaskController.Create(primary, menu.UpdateTaskCount, () => closed = true);
            Engine.Step();
            ItemTaskWidget[] items = Object.FindObjectOfType<TaskView>().GetComponentsInChildren<ItemTaskWidget>();
            Assert.Equal(TaskInfoData.datas.Length, items.Length);
            return items[3];
        }
        // 150 coins in one inning shows "150/200" with no claim button; a later 250 caps the shown
        // progress at "200/200".
        TaskInfoModel.CompleteTask4Level(null, inning, more, coin, 150);
        ItemTaskWidget item = Open();
        Assert.Equal(string.Format(i18n.GetString(1039), 200), item.labelDesc.text);
        Assert.Equal("150/200", item.labelProgress.text);
        Assert.False(item.btnGet.gameObject.activeSelf);
        Click(Object.FindObjectOfType<TaskView>().titleBar.btnBack);
        Assert.True(closed);
        Assert.Null(Object.FindObjectOfType<TaskView>());

        TaskInfoModel.CompleteTask4Level(null, inning, more, coin, 250);
        menu.UpdateTaskCount();
        // The menu badge shows one claimable task, and it goes empty once that task is claimed.
        Assert.Equal("1", menu.btnLicenseExam.labelMark.text);
        item = Open();
        Assert.Equal("200/200", item.labelProgress.text);
        Click(item.btnGet);
        Assert.Equal(2000, GameSettings.CountCoin);
        Assert.Equal(string.Format(i18n.GetString(562), i18n.GetString(5), 2000), LastToast());
        Assert.False(item.btnGet.gameObject.activeSelf);
        Assert.True(item.labelGot.gameObject.activeSelf);
        Assert.Equal(string.Empty, menu.btnLicenseExam.labelMark.text);
        // A second claim returns null and leaves the coins at 2000.
        Assert.Null(TaskInfoModel.GetAward(TaskInfoData.datas[3]));
        Assert.Equal(2000, GameSettings.CountCoin);
    }

    [Fact]
    public void ServiceScreenOpensAndBackCloses()
    {
        ServiceController.Create(SceneConstant.CommonController, primary, 0);
        Engine.Step();
        ServiceView view = Object.FindObjectOfType<ServiceView>();
        Assert.Equal(i18n.GetString(381), view.titleBar.labelTitle.text);
        Click(view.titleBar.btnBack);
        Assert.False(view);
    }

    [Fact]
    public void AssistantUpgradePaysAndRaisesTheLevelUpToTheTop()
    {
        PrimaryView menu = primary.GetComponent<PrimaryView>();
        // The assistant screen is built while the menu is in its assistant state with a back
        // button showing.
        menu.Show4Assistant(SceneConstant.CommonController);
        menu.titleBar.ShowBtnBack();
        AssistantUpgradeView view = AssistantUpgradeController.Create(menu.Hide4Assistant, menu.titleBar).GetComponent<AssistantUpgradeView>();
        Engine.Step();
        Assert.Equal("Lv.1", view.labelLevelCurrent.text);
        BuyInfo cost = AssistantInfoModel.NextAssistantInfo().BuyInfo;
        Assert.Equal(cost.Currency.ToString(), view.labelCost.text);
        // One coin more than the cost, so exactly 1 coin is left after paying.
        GameSettings.AddCountCoin((int)cost.Currency + 1);
        Click(view.btnUpgrade);
        Engine.Wait(1f);
        Assert.Equal(2, GameSettings.AssistantLevel);
        Assert.Equal("Lv.2", view.labelLevelCurrent.text);
        Assert.Equal(1, GameSettings.CountCoin);
        Assert.NotNull(view.transform.Find("EffectUpgradeAssistant"));

        // Raises the level without paying until one below the top; the screen is then reopened so
        // it reads that level, and the last step is paid in diamonds.
        while (GameSettings.AssistantLevel < AssistantInfoModel.MaxLevel - 1)
        {
            GameSettings.AddAssistantLevel();
        }
        view.GetComponent<AssistantUpgradeController>().Back(null);
        Engine.Wait(0.5f);
        menu.Show4Assistant(SceneConstant.CommonController);
        view = AssistantUpgradeController.Create(menu.Hide4Assistant, menu.titleBar).GetComponent<AssistantUpgradeView>();
        Engine.Step();
        cost = AssistantInfoModel.NextAssistantInfo().BuyInfo;
        GameSettings.AddCountDiamond((int)cost.Currency);
        Click(view.btnUpgrade);
        Engine.Wait(1f);
        Assert.Equal(AssistantInfoModel.MaxLevel, GameSettings.AssistantLevel);
        Assert.Equal(0, GameSettings.CountDiamond);
        // At the top level, the upgrade button and the next-level labels are destroyed, so each
        // compares as false.
        Assert.False(view.btnUpgrade);
        Assert.False(view.labelLevelNext || view.labelCost); // the next level's part goes
    }
}
