using UnityEngine;
using Xunit;

// The guides, each where the game shows it, tapped through as a player would: the mask once the assistant's chat is
// read, or what the guide shows on a widget (its ItemGuide, whose click is the widget's and then the guide's).
public class GuideTest : GameTest
{
    private PrimaryController primary;
    private PrimaryView menu;

    public override void Dispose()
    {
        System.Console.WriteLine("LOG: " + string.Join("\n", Engine.Log));
        Assert.DoesNotContain(Engine.Log, line => line.StartsWith("Exception"));
        base.Dispose();
    }

    private static T Find<T>() where T : Object
    {
        return Object.FindObjectOfType<T>();
    }

    private static void Click(Component widget)
    {
        widget.GetComponent<UIEventListener>().Click();
        Engine.Wait(0.5f);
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
    private void StartMenu()
    {
        Engine.LoadScene("PreloadScene");
        Engine.Wait(1f);
        primary = Find<PrimaryController>();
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
        StartMenu();
        Assert.True(GuideConstant.NeedShowGuideTwo());
        menu.ShowGuideMain4Feature(SceneConstant.CommonController);
        MainGuide guide = Find<MainGuide>();
        Assert.Equal(i18n.GetString(602), guide.assistantWidget.labelChat.text);
        Tap(guide);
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
        GuideConstant.FinishGuideTwo();
        GuideConstant.FinishGuideOne();
        StartMenu();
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
        // the main guide's part in the garage
        LevelInfoModel.SetSelected(LevelInfoData.datas[1]);
        SceneConstant.ShowCommonScene(SceneConstant.SCENE_CAR, SceneConstant.SCENE_PRIMARY);
        Engine.Wait(1f);
        ClickGuided(Find<CarView>().btnMain);
        Engine.Wait(1f);
        Assert.Null(Find<CarGuide>());
        Assert.NotNull(Find<CarEquipView>());

        GuideConstant.FinishGuideTwo();
        GuideConstant.FinishGuideOne();
        GuideConstant.FinishGuideThree();
        GuideConstant.FinishGuideSimpleMain();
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

    // a race of level 1 won at that rank, and its award once the result's animation is over
    private static ResultAfterWinView Win(int rank)
    {
        LevelInfoModel.SetSelected(LevelInfoData.datas[1]);
        RaceRegister[] registers = new RaceRegister[4];
        for (int i = 0; i < registers.Length; i++)
        {
            registers[i] = new RaceRegister { rank = i + 1, finished = true, totalTime = 90f + i,
                vehicle = new VehicleInfo(i + 1 == rank, "", "", CarInfoModel.GetCarInfo(0), null) };
        }
        ResultView result = ResultController.Create(registers).GetComponent<ResultView>();
        Engine.Wait(2f);
        Click(result.btnGetAward);
        Engine.Wait(2f);
        return Find<ResultAfterWinView>();
    }

    [Fact]
    public void RewardGuidesOpenTheTreasuresAndGoBackToTheMenu()
    {
        // the first result ends the main guide: the reward guide is due
        ResultAfterWinView award = Win(1);
        ResultRewardGuide guide = Find<ResultRewardGuide>();
        for (int i = 0; i < 4; i++)
        {
            Tap(guide);
        }
        foreach (ItemResultAwardTreasureWidget treasure in award.TreasureNormalList)
        {
            ClickGuided(treasure);
        }
        Assert.True(award.TreasureNormalList[2].LabelItemGet.gameObject.activeSelf);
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

        // the assistant guide's part: back to the menu once the treasures are open
        award = Win(2);
        Click(award.TreasureNormalList[0]);
        Click(award.TreasureNormalList[1]);
        Engine.Wait(2f);
        ClickGuided(award.btnMain);
        Engine.Wait(1f);
        Assert.NotNull(Find<PrimaryView>());

        GuideConstant.FinishGuideThree();
        GuideConstant.FinishGuideSimpleMain();
        GuideConstant.FinishGuideSimpleLevel();
        GuideConstant.FinishGuideSimpleCar();
        GuideConstant.FinishGuideSimpleCarEquip();
        award = Win(1);
        foreach (ItemResultAwardTreasureWidget treasure in award.TreasureNormalList)
        {
            ClickGuided(treasure);
        }
        Engine.Wait(2.5f);
        Assert.Null(GameObject.FindGameObjectWithTag("ViewGuide"));
        Assert.False(GuideConstant.NeedShowGuideSimpleResultWin());
    }
}
