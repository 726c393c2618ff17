/*
 * Checks the result screen that opens when a race ends, and what it saves and offers. Before each
 * test the constructor sets the guide stage in the prefs. Finish ends a level with a given rank
 * and, optionally, takedowns, time, coins or an unfinished race, then returns the ResultView;
 * Close removes that result and steps once before the next Finish. The tests read medals, play
 * counts, records and first passes from GameSettings. They click the result's buttons after its
 * 1.5 s animation and follow them to the award, lose-offer, upgrade and level screens.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ResultTest : GameTest
{
    public ResultTest()
    {
        PlayerPrefs.SetInt("GuideStage", 8);
    }

    private static void Close(ResultView view)
    {
        // Removing the controller and stepping lets the old result go before the next one is
        // created.
        view.GetComponent<ResultController>().Remove();
        Engine.Step();
    }

    [Fact]
    public void RaceFinishShowsTheResultAndRetryRestartsTheGuideLevel()
    {
        // Level 0 runs to its end with the mode intro skipped. The loop steps until a ResultView
        // appears, and one more step follows before its labels are read.
        LevelInfoModel.SetSelected(LevelInfoData.datas[0]);
        LevelInfo levelInfo = LevelInfoModel.GetSelected();
        GameSettings.SetSkipModeIntroduce(RaceConfig.GetLevelConfig(levelInfo).mode, true);
        RaceManager.StartLevel(RaceConfig.GetLevelConfig(levelInfo), new VehicleInfo(true, "", "", CarInfoModel.GetSelected(), null), levelInfo.PlayerArray.Length);
        RaceManager race = RaceManager.instance;
        while (!Object.FindObjectOfType<ResultView>())
        {
            Engine.Step();
        }
        Engine.Step();
        ResultView view = Object.FindObjectOfType<ResultView>();
        RaceRegister hero = race.cars[0].register;
        Assert.Equal(string.Format(i18n.GetString(329), hero.rank), view.labelDesc.text);
        Assert.Equal(string.Format(i18n.GetString(330), 3), view.labelCondition.text);
        Assert.Equal("title_win", view.imgTitle.spriteName);
        // The medal count is 4 minus the rank, the play count is 1, and the hero's total time is
        // stored as the record.
        Assert.Equal(4 - hero.rank, GameSettings.GetLevelMedal(0));
        Assert.Equal(1, GameSettings.GetLevelPlayCount(0));
        Assert.Equal(hero.totalTime, GameSettings.GetLevelRecord(0));
        Assert.Equal(4, view.panPlayerList.transform.childCount);
        // The event string holds the N2O use as two digits.
        Assert.Contains("Tool:Race_00_N2_" + Utils.FormatDoubleDigit(hero.countN2OUse), UMengSdk.Events);

        // the buttons wait for the animation's end
        Click(view.btnRetry);
        Assert.Same(race, RaceManager.instance);
        Engine.Wait(1.5f);
        Assert.False(view.btnUpgrade.gameObject.activeSelf);
        Click(view.btnRetry);
        Assert.False(view);
        Assert.NotSame(race, RaceManager.instance);
        Engine.Wait(1f);
        Assert.True(RaceManager.instance.running);
        AssertNoException();
    }

    [Fact]
    public void GetAwardCountsTheCoinsWithTheAssistantBonusAndOpensTreasuresUpToTheMedals()
    {
        // One assistant upgrade adds 10% to the coin award. The level is 1, the rank is second,
        // and 40 coins are picked up.
        AssistantInfoModel.UpgradeAssistant();
        ResultView view = Finish(1, 2, coins: 40);
        Engine.Wait(1.5f);
        Click(view.btnGetAward);
        Assert.False(view);
        ResultAfterWinView award = Object.FindObjectOfType<ResultAfterWinView>();

        // silver 350, record 250, pickups 40, assistant +10%
        Assert.Equal(704, GameSettings.CountCoin);
        Engine.Wait(5f);
        Assert.Equal("704", award.labelCoin.text);
        // There are four coin rows, and second place lights two of the medals.
        Assert.Equal(4, award.panCoinList.transform.childCount);
        Assert.Equal(2, award.medalList.Count(medal => medal));

        // two medals, two treasures; the third stays shut
        Click(award.TreasureNormalList[2]);
        Assert.False(award.TreasureNormalList[2].LabelItemGet.gameObject.activeSelf);
        Click(award.TreasureNormalList[0]);
        Assert.False(award.btnContinue.gameObject.activeSelf);
        Click(award.TreasureNormalList[1]);
        Assert.Equal(6, GameSettings.CountN2O);
        // The opened treasure's label names the item and the amount it gave, 3.
        Assert.Equal(string.Format(i18n.GetString(562), i18n.GetString(8), 3), award.TreasureNormalList[1].LabelItemGet.text);
        // The special treasure opens as well, beyond the medal count.
        Click(award.TreasureSpecial);
        Assert.True(award.TreasureSpecial.LabelItemGet.gameObject.activeSelf);

        // Continue leads to the level view.
        Click(award.btnContinue);
        Assert.NotNull(Object.FindObjectOfType<LevelView>());
        AssertNoException();
    }

    [Fact]
    public void LostRaceOffersTheUpgradeTheCarAndTheItemPackThenTheGarage()
    {
        // Fourth place on level 1 loses, and after the animation the lose offers open by
        // themselves.
        ResultView view = Finish(1, 4);
        Assert.Equal("title_lose", view.imgTitle.spriteName);
        Engine.Wait(1.5f);
        AfterLoseView offers = Object.FindObjectOfType<AfterLoseView>();
        CarInfo car = CarInfoModel.GetSelected();
        // The first offer is priced at the rest of the selected car's upgrades, and the second at
        // the buy price of car 11.
        int cost = (int)car.RemainUpgradeBuyInfo.Currency;
        Assert.Equal(cost.ToString(), offers.btnItem01.labelPrice.text);
        Assert.Equal(((int)BuyInfoModel.GetInfo(CarInfoModel.GetCarInfo(11).BuyId).Currency).ToString(), offers.btnItem02.labelPrice.text);
        // the tip of a rank race, told by the assistant
        Assert.Equal(i18n.GetString(735), offers.GetComponentInChildren<ResultAfterLoseGuide>().assistantWidget.labelChat.text);

        // the full upgrade pays with coins
        GameSettings.AddCountCoin(cost);
        // With exactly that cost in coins, the purchase fills every upgrade and leaves 0 coins.
        // The button then shows text 365 where the price was.
        Click(offers.btnItem01);
        Assert.True(car.IsAllFull);
        Assert.Equal(0, GameSettings.CountCoin);
        Assert.Equal(i18n.GetString(365), offers.btnItem01.labelPrice.text);

        // Back on the offers returns to the result, whose upgrade button loads the common scene
        // with the car upgrade view.
        offers.GetComponent<AfterLoseController>().Back(null);
        Engine.Step();
        Click(view.btnUpgrade);
        Engine.Wait(1f);
        Assert.Equal(SceneConstant.SCENE_COMMON, Application.loadedLevelName);
        Assert.NotNull(Object.FindObjectOfType<CarUpgradeView>());
        AssertNoException();
    }

    [Fact]
    public void MedalsAtEachBoundaryOfLessAndMoreIsBetterModes()
    {
        // level 3: time, gold 70 s, silver 80 s, copper 90 s; not finished fails whatever the time
        ResultView view = Finish(3, 1, false, 60f);
        Assert.Equal(i18n.GetString(332), view.labelDesc.text);
        Assert.Equal(0, GameSettings.GetLevelMedal(3));
        Close(view);
        // each case from no medal (the best is kept)
        foreach ((float time, int medals) in new[] { (90.01f, 0), (90f, 1), (80.01f, 1), (80f, 2), (70.01f, 2), (70f, 3) })
        {
            PlayerPrefs.SetInt("LevelMedal_3", 0);
            Close(Finish(3, 1, time: time));
            Assert.Equal(medals, GameSettings.GetLevelMedal(3));
        }

        // level 5: takedowns, gold 10, silver 6, copper 2
        foreach ((int cars, int medals) in new[] { (1, 0), (2, 1), (5, 1), (6, 2), (9, 2) })
        {
            PlayerPrefs.SetInt("LevelMedal_5", 0);
            Close(Finish(5, 1, destoryCars: cars));
            Assert.Equal(medals, GameSettings.GetLevelMedal(5));
        }
        // Ten takedowns give gold, and this result stays open for the super pack check.
        view = Finish(5, 1, destoryCars: 10);
        Assert.Equal(3, GameSettings.GetLevelMedal(5));

        // its super pack is offered once the animation ends
        Engine.Wait(1.5f);
        Assert.True(view.btnSuperGift.gameObject.activeSelf);
        // bought there, it is not offered again
        BillingSdk.PayNextForTest();
        Click(Object.FindObjectOfType<GiftView>().btnBuy);
        Click(Object.FindObjectOfType<DialogCommonView>().btnConfirm);
        Assert.False(view.btnSuperGift.gameObject.activeSelf);
        GiftInfoModel.GetSuperGiftInfo().IsGot = false; // the table's cached row, put back for the other tests
        AssertNoException();
    }

    [Fact]
    public void RecordIsKeptWhenBrokenAndTheNextLevelUnlockedOnce()
    {
        // The events are cleared so the first-pass event can be counted exactly once.
        UMengSdk.Events.Clear();
        Assert.True(LevelInfoData.datas[2].LockedLevel);
        // Third place in 100 s sets a new record, unlocks level 2 and stores the first pass.
        ResultView view = Finish(1, 3, time: 100f);
        Assert.True(view.labelNewRecord.gameObject.activeSelf);
        Assert.False(LevelInfoData.datas[2].LockedLevel);
        Assert.Equal(1, GameSettings.GetLevelFirstPass(1));
        Close(view);

        // A slower 110 s win sets no record. The kept 100 s shows as 01:40.00, and no second
        // first-pass event is sent.
        view = Finish(1, 1, time: 110f);
        Assert.False(view.labelNewRecord.gameObject.activeSelf);
        Assert.Equal(string.Format(i18n.GetString(323), "01:40.00"), view.labelRecord.text);
        Assert.Equal(1, GameSettings.GetLevelFirstPass(1));
        Assert.Single(UMengSdk.Events, e => e.StartsWith("FirstPass:"));
        Close(view);

        // silver after gold: the gold is kept
        view = Finish(1, 2, time: 95f);
        // The previous win was gold and stays gold. Since 95 s beats 100 s, the record updates,
        // and this third run raises the play count to 3.
        Assert.Equal(3, GameSettings.GetLevelMedal(1));
        Assert.True(view.labelNewRecord.gameObject.activeSelf);
        Assert.Equal(95f, GameSettings.GetLevelRecord(1));
        Assert.Equal(3, GameSettings.GetLevelPlayCount(1));

        Engine.Wait(1.5f);
        Click(view.btnSelectLevel);
        Assert.NotNull(Object.FindObjectOfType<LevelView>());
        AssertNoException();
    }
}
