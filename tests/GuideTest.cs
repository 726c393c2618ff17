using UnityEngine;
using Xunit;

// Each guide where the game creates it, tapped through to its end. GuideStage, in GuideConstant's order: 0 main and
// its garage part, 1 result and reward, 2 assistant, 3 simple main, 4 level, 5 car, 6 car equip, 7 result win.
public class GuideTest : GameTest
{
    /// <summary>
    /// Set by ShowMenu and reused by the steps that click the menu's buttons.
    /// </summary>
    private PrimaryView menu;

    public override void Dispose()
    {
        // Checked before the base teardown, so an exception logged anywhere in the test fails it.
        AssertNoException();
        base.Dispose();
    }

    private static void Tap(AbstractGuide guide)
    {
        // A tap while the guide talks only ends its message (see
        // MainGuideSignsInAndLeadsToTheCareer). The wait lets the message finish, so the tap moves
        // the guide on.
        Engine.Wait(5f);
        Click(guide.mask);
    }

    private static void ClickGuided(Component widget)
    {
        Engine.Wait(5f);
        // The guide marks the widget it points at with an ItemGuideWidget child, and that child
        // takes the click.
        Click(widget.GetComponentInChildren<ItemGuideWidget>());
    }

    private static void Stage(int stage)
    {
        // The stage numbers are those listed above the class.
        PlayerPrefs.SetInt("GuideStage", stage);
    }

    // the main menu behind its deadline dialog: its guides are shown by calling what Start calls
    private void ShowMenu(int stage)
    {
        Stage(stage);
        menu = StartMenu().GetComponent<PrimaryView>();
    }

    // a menu screen, as the menu opens it
    private static void Open(int scene)
    {
        // The screens read the selected level, so one is set before the scene is shown.
        LevelInfoModel.SetSelected(LevelInfoData.datas[1]);
        SceneConstant.ShowCommonScene(scene, SceneConstant.SCENE_PRIMARY);
        Engine.Wait(1f);
    }

    // the assistant button (its handler is behind the expiry check: what it opens), its upgrade, and back
    private void UpgradeAssistant(AbstractGuide guide)
    {
        // These steps mirror what the button's handler does, because the handler sits behind the
        // expiry check.
        ClickGuided(menu.btnAssistant);
        menu.Show4Assistant(SceneConstant.CommonController);
        menu.titleBar.ShowBtnBack();
        menu.ObjAssistantUpgrade = AssistantUpgradeController.Create(menu.Hide4Assistant, menu.titleBar);
        Tap(guide);
        ClickGuided(menu.ObjAssistantUpgrade.GetComponent<AssistantUpgradeView>().btnUpgrade);
        Tap(guide);
        ClickGuided(menu.titleBar.btnBack);
    }

    // the award of a race of level 1 won at that rank
    private static ResultAfterWinView Win(int stage, int rank)
    {
        Stage(stage);
        // Level 1 at the given rank: rank 1 and 2 are wins here.
        // ResultAfterLoseGuideShowsTheTipWithoutSkip uses rank 4 as a loss.
        ResultView result = Finish(1, rank);
        Engine.Wait(2f);
        Click(result.btnGetAward);
        Engine.Wait(2f);
        return Find<ResultAfterWinView>();
    }

    // the treasures the guide shows
    private static void OpenGuidedTreasures(ResultAfterWinView award)
    {
        foreach (ItemGuideWidget item in award.panTreasure.GetComponentsInChildren<ItemGuideWidget>())
        {
            // Only the treasures carrying the guide's marker are opened.
            Click(item);
        }
    }

    [Fact]
    public void MainGuideSignsInAndLeadsToTheCareer()
    {
        ShowMenu(0);
        menu.ShowGuideMain4Feature(SceneConstant.CommonController);
        MainGuide guide = Find<MainGuide>();
        // a tap while she talks ends her message, the next goes on
        Click(guide.mask);
        Assert.Equal(i18n.GetString(628), guide.labelTip.text);
        Click(guide.mask);
        Tap(guide);
        // the daily reward button opens the sign-in (its handler is behind the expiry check)
        SignInController.CheckShowSignIn(menu.GetComponent<PrimaryController>(), null, null, true, false);
        ClickGuided(menu.btnLoginAward);
        Tap(guide);
        ClickGuided(Find<SignInView>().btnSignIn);
        Assert.Equal(1, GameSettings.CountSigninContinue);
        ClickGuided(menu.btnOffline);
        // A destroyed Unity object converts to false, so this asserts the guide is gone.
        Assert.False(guide);
        Assert.True(GuideConstant.NeedShowGuideTwo()); // the first race's result ends it
    }

    [Fact]
    public void CarGuideLeadsToTheRace()
    {
        // the level select, where the main guide leads, opens the guide level
        SceneConstant.ShowCommonScene(SceneConstant.SCENE_LEVEL, SceneConstant.SCENE_PRIMARY);
        Engine.Wait(1f);
        Click(Find<LevelDetailView>().btnChoose);
        Engine.Wait(1f);
        CarGuide guide = Find<CarGuide>();
        ClickGuided(Find<CarView>().btnMain);
        Engine.Wait(1f);
        Assert.False(guide);
        Click(Find<CarEquipView>().btnStart);
        // The cancel button still starts the race, as the scene assertion after it shows.
        Click(Find<DialogCommonView>().btnCancel); // too few items: the race all the same
        Assert.True(LevelInfoModel.GetSelected().IsGuideLevel);
        Assert.Equal(RaceManager.SCENE_RACE, Application.loadedLevelName);
        Assert.True(GuideConstant.NeedShowGuideTwo());
    }

    [Fact]
    public void ResultLoseGuideLeadsToTheRetry()
    {
        // the first race, on the guide level, lost
        LevelInfo level = LevelInfoData.datas[0];
        LevelInfoModel.SetSelected(level);
        LevelConfig config = RaceConfig.GetLevelConfig(level);
        // Skips the mode introduction so the race starts straight away.
        GameSettings.SetSkipModeIntroduce(config.mode, true);
        RaceManager.StartLevel(config, new VehicleInfo(true, "", "", CarInfoModel.GetSelected(), null), level.PlayerArray.Length);
        Engine.Wait(1f);
        // A time-out finish is a loss, which brings up the lose result and its guide.
        RaceManager.instance.Finished(RaceFinishState.FinishedForTimeOut);
        Engine.Wait(2f);
        ResultLoseGuide guide = Find<ResultLoseGuide>();
        RaceManager race = RaceManager.instance;
        ClickGuided(Find<ResultView>().btnRetry);
        Assert.False(guide);
        Assert.Null(Find<ResultView>());
        // Retry started a new race rather than reusing the old manager.
        Assert.NotSame(race, RaceManager.instance);
        Assert.True(GuideConstant.NeedShowGuideOne());
    }

    [Fact]
    public void ResultWinGuideLeadsToTheAward()
    {
        ResultView result = Finish(0, 1);
        Engine.Wait(2f);
        ResultWinGuide guide = Find<ResultWinGuide>();
        ClickGuided(result.btnGetAward);
        Engine.Wait(2f);
        Assert.False(guide);
        Assert.NotNull(Find<ResultRewardGuide>());
    }

    [Fact]
    public void ResultRewardGuideOpensTheTreasures()
    {
        ResultAfterWinView award = Win(1, 1);
        ResultRewardGuide guide = Find<ResultRewardGuide>();
        // Four taps take the guide through its messages up to the treasures.
        for (int i = 0; i < 4; i++)
        {
            Tap(guide);
        }
        OpenGuidedTreasures(award);
        Engine.Wait(2f);
        Tap(guide);
        Tap(guide);
        ClickGuided(award.TreasureSpecial);
        Engine.Wait(2f);
        Tap(guide);
        ClickGuided(award.btnMain);
        Engine.Wait(1f);
        Assert.False(guide);
        Assert.NotNull(Find<PrimaryView>());
        Assert.True(GuideConstant.NeedShowGuideThree());
    }

    [Fact]
    public void ResultRewardGuide4AssistantLeadsToTheMenu()
    {
        ResultAfterWinView award = Win(2, 2);
        Click(award.TreasureNormalList[0]);
        Click(award.TreasureNormalList[1]);
        ResultRewardGuide4Assistant guide = Find<ResultRewardGuide4Assistant>();
        ClickGuided(award.btnMain);
        Engine.Wait(1f);
        Assert.False(guide);
        Assert.NotNull(Find<PrimaryView>());
        Assert.True(GuideConstant.NeedShowGuideThree());
    }

    [Fact]
    public void SkippedResultRewardGuide4AssistantGivesBackTheButtons()
    {
        // Rank 2 at stage 2 brings the assistant variant of the reward guide.
        ResultAfterWinView award = Win(2, 2);
        Click(award.TreasureNormalList[0]);
        Click(award.TreasureNormalList[1]);
        Engine.Wait(2f);
        Click(Find<ResultRewardGuide4Assistant>().btnSkip);
        // After the skip, the main button is clickable again without the guide's marker.
        Click(award.btnMain);
        Engine.Wait(1f);
        Assert.NotNull(Find<PrimaryView>());
    }

    [Fact]
    public void MainGuide4AssistantUpgradesTheAssistant()
    {
        ShowMenu(2);
        menu.ShowGuideMain4Assistant(SceneConstant.CommonController);
        MainGuide4Assistant guide = Find<MainGuide4Assistant>();
        UpgradeAssistant(guide);
        ClickGuided(menu.btnLicenseExam);
        Assert.False(guide);
        Assert.True(GuideConstant.NeedShowGuideSimpleMain());
    }

    [Fact]
    public void SimpleMainGuideUpgradesTheAssistant()
    {
        ShowMenu(3);
        menu.CheckNeedShowGuideSimpleMain(SceneConstant.CommonController);
        SimpleMainGuide guide = Find<SimpleMainGuide>();
        UpgradeAssistant(guide);
        Tap(guide);
        Assert.False(guide);
        Assert.True(GuideConstant.NeedShowGuideSimpleLevel());
    }

    [Fact]
    public void SimpleLevelGuideChoosesTheFirstLevel()
    {
        Stage(4);
        LevelView.entry = 1;
        Open(SceneConstant.SCENE_LEVEL);
        SimpleLevelGuide guide = Find<SimpleLevelGuide>();
        Tap(guide);
        ClickGuided(Find<LevelView>().GetItemLevelWidget(0, 0));
        ClickGuided(Find<LevelDetailView>().btnChoose);
        Engine.Wait(1f);
        Assert.False(guide);
        Assert.True(GuideConstant.NeedShowGuideSimpleCar());
    }

    [Fact]
    public void SimpleCarGuideUpgradesTheCar()
    {
        Stage(5);
        Open(SceneConstant.SCENE_CAR);
        CarView car = Find<CarView>();
        SimpleCarGuide guide = Find<SimpleCarGuide>();
        Tap(guide);
        Tap(guide);
        ClickGuided(car.btnUpgrade);
        Tap(guide);
        ClickGuided(car.ObjCarUpgrade.GetComponent<CarUpgradeView>().itemAccele.btnUpgrade);
        Assert.False(guide);
        Assert.True(GuideConstant.NeedShowGuideSimpleCarEquip());
    }

    [Fact]
    public void SimpleCarEquipGuideShowsTheEquipment()
    {
        Stage(6);
        Open(SceneConstant.SCENE_CAR);
        Click(Find<CarView>().btnMain);
        Engine.Wait(1f);
        SimpleCarEquipGuide guide = Find<SimpleCarEquipGuide>();
        Tap(guide);
        Assert.False(guide);
        Assert.True(GuideConstant.NeedShowGuideSimpleResultWin());
    }

    [Fact]
    public void SimpleResultWinGuideOpensTheTreasures()
    {
        ResultAfterWinView award = Win(7, 1);
        SimpleResultWinGuide guide = Find<SimpleResultWinGuide>();
        OpenGuidedTreasures(award);
        Engine.Wait(2.5f);
        Assert.False(guide);
        Assert.False(GuideConstant.NeedShowGuideSimpleResultWin());
    }

    [Fact]
    public void ResultAfterLoseGuideShowsTheTipWithoutSkip()
    {
        Finish(1, 4);
        Engine.Wait(2f);
        AfterLoseView offers = Find<AfterLoseView>();
        ResultAfterLoseGuide guide = Find<ResultAfterLoseGuide>();
        // The tip and the skip button stay hidden while this guide is up. The tip appears only
        // after the tap.
        Assert.False(offers.labelTip.gameObject.activeSelf);
        Assert.False(guide.btnSkip.gameObject.activeSelf);
        Tap(guide);
        Assert.False(guide);
        Assert.True(offers.labelTip.gameObject.activeSelf);
    }

    [Fact]
    public void SkippedGuidesAreFinished()
    {
        ShowMenu(0);
        menu.ShowGuideMain4Feature(SceneConstant.CommonController);
        MainGuide guide = Find<MainGuide>();
        Tap(guide);
        Tap(guide);
        // Waits until the guide has marked the daily reward button, so the skip has something to
        // remove.
        Engine.Wait(5f);
        Assert.NotNull(menu.btnLoginAward.GetComponentInChildren<ItemGuideWidget>());
        Click(guide.btnSkip);
        Assert.False(guide);
        Assert.Null(menu.btnLoginAward.GetComponentInChildren<ItemGuideWidget>());
        // Skipping gives the blocked buttons back.
        Assert.True(menu.btnOffline.GetComponent<UIButton>().isEnabled);
        Assert.True(GuideConstant.NeedShowGuideOne());

        // A skip also counts as finishing: the simple main guide's skip moves on to the level
        // guide.
        Stage(3);
        menu.CheckNeedShowGuideSimpleMain(SceneConstant.CommonController);
        Click(Find<SimpleMainGuide>().btnSkip);
        Assert.True(GuideConstant.NeedShowGuideSimpleLevel());
    }

    [Fact]
    public void FinishedGuideIsNotShownAgain()
    {
        // the first race's result ends the main guide: after a restart, no garage part
        Finish(1, 1);
        Engine.Wait(2f);
        // Checked before the restart, so an exception from the race fails here.
        AssertNoException();
        Engine.Reset(prefs);
        Open(SceneConstant.SCENE_CAR);
        // No object tagged as a guide exists after the restart.
        Assert.Null(GameObject.FindGameObjectWithTag("ViewGuide"));
        Assert.True(GuideConstant.NeedShowGuideOne());
    }
}
