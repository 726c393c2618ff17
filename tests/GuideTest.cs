using UnityEngine;
using Xunit;

// The guides, each where the game shows it, tapped through as a player would: the mask once the assistant's chat is
// read, or what the guide shows on a widget (its ItemGuide, whose click is the guide's, that does the widget's own).
public class GuideTest : GameTest
{
    private PrimaryController primary;
    private PrimaryView menu;

    public override void Dispose()
    {
        AssertNoException();
        base.Dispose();
    }

    // the game started again: what it keeps is in the PlayerPrefs
    private void Restart()
    {
        AssertNoException();
        Engine.Reset(prefs);
    }

    private static void Tap(AbstractGuide guide)
    {
        Engine.Wait(5f);
        Click(guide.mask);
    }

    private static void ClickGuided(Component widget)
    {
        Engine.Wait(5f);
        Click(widget.GetComponentInChildren<ItemGuideWidget>());
    }

    // the main menu behind its deadline dialog: its guides are shown by calling what Start calls
    private void ShowMenu()
    {
        primary = StartMenu();
        menu = primary.GetComponent<PrimaryView>();
    }

    // what the assistant button's handler opens (it is behind the expiry check)
    private AssistantUpgradeView OpenAssistant()
    {
        menu.Show4Assistant(SceneConstant.CommonController);
        menu.titleBar.ShowBtnBack();
        menu.ObjAssistantUpgrade = AssistantUpgradeController.Create(menu.Hide4Assistant, menu.titleBar);
        return menu.ObjAssistantUpgrade.GetComponent<AssistantUpgradeView>();
    }

    [Fact]
    public void MainGuideLeadsThroughTheDailyRewardToTheCareer()
    {
        ShowMenu();
        Assert.True(GuideConstant.NeedShowGuideTwo());
        menu.ShowGuideMain4Feature(SceneConstant.CommonController);
        MainGuide guide = Find<MainGuide>();
        Assert.Equal(i18n.GetString(602), guide.assistantWidget.labelChat.text);
        // a tap while she talks ends her message, the next goes on
        Click(guide.mask);
        Assert.Equal(i18n.GetString(628), guide.labelTip.text);
        Click(guide.mask);
        Assert.Equal(i18n.GetString(603), guide.assistantWidget.labelChat.text);
        Tap(guide);
        // the daily reward button opens the sign-in (its handler is behind the expiry check)
        SignInController.CheckShowSignIn(primary, null, null, true, false);
        ClickGuided(menu.btnLoginAward);
        Tap(guide);
        ClickGuided(Find<SignInView>().btnSignIn);
        Assert.Equal(1, GameSettings.CountSigninContinue);
        Engine.Wait(3f);
        Assert.Equal(i18n.GetString(642), menu.btnOffline.GetComponentInChildren<ItemGuideWidget>().labelTip.text);
        ClickGuided(menu.btnOffline);
        Assert.False(guide);
        Assert.Null(menu.btnOffline.GetComponentInChildren<ItemGuideWidget>());
    }

    [Fact]
    public void AssistantGuideThenSimpleMainGuideUpgradeTheAssistant()
    {
        PlayerPrefs.SetInt("GuideStage", 2); // the assistant guide due
        ShowMenu();
        menu.ShowGuideMain4Assistant(SceneConstant.CommonController);
        MainGuide4Assistant guide = Find<MainGuide4Assistant>();
        ClickGuided(menu.btnAssistant);
        AssistantUpgradeView upgrade = OpenAssistant();
        Tap(guide);
        ClickGuided(upgrade.btnUpgrade);
        Tap(guide);
        ClickGuided(menu.titleBar.btnBack);
        Assert.False(upgrade);
        Assert.True(GuideConstant.NeedShowGuideSimpleMain());
        ClickGuided(menu.btnLicenseExam);
        Assert.False(guide);

        menu.CheckNeedShowGuideSimpleMain(SceneConstant.CommonController);
        SimpleMainGuide simple = Find<SimpleMainGuide>();
        ClickGuided(menu.btnAssistant);
        upgrade = OpenAssistant();
        ClickGuided(upgrade.btnUpgrade);
        ClickGuided(menu.titleBar.btnBack);
        Tap(simple);
        Assert.False(simple);
        Assert.True(GuideConstant.NeedShowGuideSimpleLevel());
        menu.CheckNeedShowGuideSimpleMain(SceneConstant.CommonController);
        Assert.Null(GameObject.FindGameObjectWithTag("ViewGuide"));
    }

    [Fact]
    public void GarageGuidesThenLevelCarAndEquipGuidesLeadToTheRace()
    {
        // the main guide's part in the garage (GuideConstant's stages, in the order the game meets them:
        // 0 main, 1 reward, 2 assistant, 3 simple main, 4 simple level ... 7 simple result win, 8 done)
        LevelInfoModel.SetSelected(LevelInfoData.datas[1]);
        SceneConstant.ShowCommonScene(SceneConstant.SCENE_CAR, SceneConstant.SCENE_PRIMARY);
        Engine.Wait(1f);
        ClickGuided(Find<CarView>().btnMain);
        Engine.Wait(1f);
        Assert.Null(Find<CarGuide>());
        Assert.NotNull(Find<CarEquipView>());

        PlayerPrefs.SetInt("GuideStage", 4);
        LevelView.entry = 1;
        SceneConstant.ShowCommonScene(SceneConstant.SCENE_LEVEL, SceneConstant.SCENE_PRIMARY);
        Engine.Wait(1f);
        SimpleLevelGuide level = Find<SimpleLevelGuide>();
        Tap(level);
        ClickGuided(Find<LevelView>().GetItemLevelWidget(0, 0));
        ClickGuided(Find<LevelDetailView>().btnChoose);
        Engine.Wait(1f);
        Assert.False(level);

        CarView car = Find<CarView>();
        SimpleCarGuide guide = Find<SimpleCarGuide>();
        Tap(guide);
        Tap(guide);
        ClickGuided(car.btnUpgrade);
        Tap(guide);
        ClickGuided(car.ObjCarUpgrade.GetComponent<CarUpgradeView>().itemAccele.btnUpgrade);
        Assert.False(guide);
        Click(car.btnMain);
        Engine.Wait(1f);
        Tap(Find<SimpleCarEquipGuide>());
        Assert.Null(GameObject.FindGameObjectWithTag("ViewGuide"));
        Assert.True(GuideConstant.NeedShowGuideSimpleResultWin());
    }

    // the award of a race of level 1 won at that rank
    private static ResultAfterWinView Win(int rank)
    {
        ResultView result = Finish(1, rank);
        Engine.Wait(2f);
        Click(result.btnGetAward);
        Engine.Wait(2f);
        return Find<ResultAfterWinView>();
    }

    // a click on each treasure the guide shows (those of the medals open)
    private static void OpenGuidedTreasures(ResultAfterWinView award)
    {
        foreach (ItemGuideWidget item in award.panTreasure.GetComponentsInChildren<ItemGuideWidget>())
        {
            Click(item);
        }
    }

    [Fact]
    public void FirstRaceGuidesToTheRetryThenToTheAwardAndItsTreasures()
    {
        LevelInfo level = LevelInfoData.datas[0];
        LevelInfoModel.SetSelected(level);
        GameSettings.SetSkipModeIntroduce(RaceConfig.GetLevelConfig(level).mode, true);
        RaceManager.StartLevel(RaceConfig.GetLevelConfig(level), new VehicleInfo(true, "", "", CarInfoModel.GetSelected(), null), level.PlayerArray.Length);
        Engine.Wait(1f);
        RaceManager.instance.Finished(RaceFinishState.FinishedForTimeOut);
        Engine.Wait(2f);
        Assert.Equal("title_lose", Find<ResultView>().imgTitle.spriteName);
        ClickGuided(Find<ResultView>().btnRetry);
        while (!Find<ResultView>())
        {
            Engine.Step();
        }
        Engine.Wait(2f);
        ClickGuided(Find<ResultView>().btnGetAward);
        Engine.Wait(2f);
        ResultAfterWinView award = Find<ResultAfterWinView>();
        ResultRewardGuide guide = Find<ResultRewardGuide>();
        for (int i = 0; i < 4; i++)
        {
            Tap(guide);
        }
        OpenGuidedTreasures(award);
        Assert.True(award.IsTreasureAllOpened());
        Engine.Wait(2f);
        Tap(guide);
        Tap(guide);
        ClickGuided(award.TreasureSpecial);
        Assert.True(award.TreasureSpecial.LabelItemGet.gameObject.activeSelf);
        Engine.Wait(2f);
        Tap(guide);
        ClickGuided(award.btnMain);
        Assert.True(GuideConstant.NeedShowGuideThree());
        Engine.Wait(1f);
        Assert.NotNull(Find<PrimaryView>());
    }

    [Fact]
    public void AfterLoseAssistantAndSimpleRewardGuides()
    {
        // the tip of a lost race, without skip
        Finish(1, 4);
        Engine.Wait(2f);
        AfterLoseView offers = Find<AfterLoseView>();
        ResultAfterLoseGuide tip = Find<ResultAfterLoseGuide>();
        Assert.False(offers.labelTip.gameObject.activeSelf);
        Assert.False(tip.btnSkip.gameObject.activeSelf);
        Tap(tip);
        Assert.False(tip);
        Assert.True(offers.labelTip.gameObject.activeSelf);
        Restart();

        // the assistant guide's part (stage 2): back to the menu once the treasures are open
        PlayerPrefs.SetInt("GuideStage", 2);
        ResultAfterWinView award = Win(2);
        Click(award.TreasureNormalList[0]);
        Click(award.TreasureNormalList[1]);
        Engine.Wait(2f);
        ClickGuided(award.btnMain);
        Engine.Wait(1f);
        Assert.NotNull(Find<PrimaryView>());

        Restart();
        PlayerPrefs.SetInt("GuideStage", 7);
        award = Win(1);
        OpenGuidedTreasures(award);
        Engine.Wait(2.5f);
        Assert.Null(GameObject.FindGameObjectWithTag("ViewGuide"));
        Assert.False(GuideConstant.NeedShowGuideSimpleResultWin());
    }

    [Fact]
    public void SkippedGuidesAreFinishedAndNotShownAgain()
    {
        ShowMenu();
        menu.ShowGuideMain4Feature(SceneConstant.CommonController);
        MainGuide guide = Find<MainGuide>();
        Tap(guide);
        Tap(guide);
        Engine.Wait(5f);
        Assert.NotNull(menu.btnLoginAward.GetComponentInChildren<ItemGuideWidget>());
        Click(guide.btnSkip);
        Assert.False(guide);
        Assert.Null(menu.btnLoginAward.GetComponentInChildren<ItemGuideWidget>());
        Assert.True(menu.btnOffline.GetComponent<UIButton>().isEnabled);
        Assert.True(GuideConstant.NeedShowGuideOne());

        PlayerPrefs.SetInt("GuideStage", 2);
        menu.ShowGuideMain4Assistant(SceneConstant.CommonController);
        Click(Find<MainGuide4Assistant>().btnSkip);
        menu.CheckNeedShowGuideSimpleMain(SceneConstant.CommonController);
        Click(Find<SimpleMainGuide>().btnSkip);
        Assert.True(GuideConstant.NeedShowGuideSimpleLevel());
        menu.CheckNeedShowGuideSimpleMain(SceneConstant.CommonController);
        Assert.Null(GameObject.FindGameObjectWithTag("ViewGuide"));

        Restart();
        Assert.True(GuideConstant.NeedShowGuideSimpleLevel());
    }
}
