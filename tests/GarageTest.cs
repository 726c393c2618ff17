/*
 * Drives the garage screen through its buttons and dialogs, and checks the labels, prefs and model
 * state each click leaves behind. Open writes the guide stage to prefs, selects a level and the
 * entry mode, shows the car scene over the menu scene, and waits for it to settle. Tests set
 * PlayerPrefs values such as CountCoin just before a click, so a purchase is exactly affordable
 * and must end at zero. Dispose fails a test whose engine log holds an exception, then removes the
 * prefs file.
 */
using UnityEngine;
using Xunit;

public class GarageTest : GameTest
{
    private static DialogCommonView Dialog
    {
        // Looked up fresh on each read, because a dialog is created for each prompt and destroyed
        // when it closes; the value is null when no dialog is open.
        get { return Find<DialogCommonView>(); }
    }

    // the garage as SceneConstant opens it on the menu scene (past the guides), for the level chosen
    private static CarView Open(CarView.EntryEnum entry, int levelId = 1)
    {
        PlayerPrefs.SetInt("GuideStage", 8);
        LevelInfoModel.SetSelected(LevelInfoData.datas[levelId]);
        // The entry mode is a static field on CarView, so it must be set before the scene creates
        // the view.
        CarView.entry = (int)entry;
        SceneConstant.ShowCommonScene(SceneConstant.SCENE_CAR, SceneConstant.SCENE_PRIMARY);
        Engine.Wait(1f);
        return Find<CarView>();
    }

    private static int SecondsLeft(CarView view)
    {
        // The sub-label is string 375 with the remaining time filled in; removing the format text
        // filled with "" leaves a time span such as 01:59:58, which parses to 7198 seconds.
        return (int)System.TimeSpan.Parse(view.btnTestDirve.labelSub.text.Replace(string.Format(i18n.GetString(375), ""), "")).TotalSeconds;
    }

    public override void Dispose()
    {
        // Runs before the base cleanup, so a logged exception fails the test that caused it.
        AssertNoException();
        base.Dispose();
    }

    [Fact]
    public void BrowseCarsByClassAndAcrossTheClassEnds()
    {
        // Garage entry opens on the Mini, car 0 (name string 1001), whose crash value shows 2.
        CarView view = Open(CarView.EntryEnum.garage);
        Assert.Equal(i18n.GetString(1001), view.labelCarName.text);
        CarInfo mini = CarInfoModel.GetCarInfo(0);
        Assert.Equal(string.Format(i18n.GetString(279), mini.PerformanceScore, mini.PerformanceScoreFull), view.labelPerformanceScore.text);
        Assert.Equal(mini.MaxSpeed.ToString("F0"), view.progressMaxspeed.labelValue.text);
        Assert.Equal("2", view.progressCrash.labelValue.text);
        // Prev from car 0 wraps round to car 11; Next twice then goes 11 → 0 → 1, the car named by
        // string 1002.
        Click(view.btnPrev);
        Assert.Equal(11, CarInfoModel.GetSelected().Id);
        Click(view.btnNext);
        Click(view.btnNext);
        Assert.Equal(i18n.GetString(1002), view.labelCarName.text);
        Click(view.btnNext);
        Click(view.btnNext);
        // Two more Next steps reach car 3, which belongs to class 1, so crossing a class end also
        // moves the class index.
        Assert.Equal(3, CarInfoModel.GetSelected().Id);
        Assert.Equal(1, GameSettings.IndexCarClass);
        // Tapping class tab 0 selects car 0, and the 3D car show follows the selection.
        Click(view.panClassTab.transform.Find("tab0"));
        Assert.Equal(0, CarInfoModel.GetSelected().Id);
        Assert.Same(CarInfoModel.GetSelected(), SceneConstant.CommonController.carShowWidget.carShow.CarInfo);
    }

    [Fact]
    public void LockedCarShowsItsPriceAndBuyingUnlocksIt()
    {
        CarView view = Open(CarView.EntryEnum.normal);
        Click(view.btnNext);
        // Locked car 1 shows its buy button with the price from its buy record, and the main
        // button shows string 291 instead of 292.
        Assert.True(view.btnBuyCar.gameObject.activeSelf);
        int price = (int)BuyInfoModel.GetInfo(CarInfoModel.GetCarInfo(1).BuyId).Currency;
        Assert.Equal(price.ToString(), view.btnBuyCar.labelPrice.text);
        Assert.Equal(i18n.GetString(291), view.btnMain.label.text);
        // Upgrade and paint open nothing while the car is locked.
        Click(view.btnUpgrade);
        Click(view.btnChangePaint);
        Assert.Null(Find<CarUpgradeView>());
        Assert.Null(Find<CarPaintView>());

        PlayerPrefs.SetInt("CountCoin", price);
        Click(view.btnBuyCar);
        Click(Dialog.btnConfirm);
        Assert.False(CarInfoModel.GetCarInfo(1).Locked);
        Assert.Equal(0, GameSettings.CountCoin);
        Assert.False(view.btnBuyCar.gameObject.activeSelf);
        Assert.Equal(i18n.GetString(292), view.btnMain.label.text);
    }

    [Fact]
    public void PaintIsChosenBoughtAndShown()
    {
        CarView view = Open(CarView.EntryEnum.garage);
        CarShow carShow = SceneConstant.CommonController.carShowWidget.carShow;
        Click(view.btnChangePaint);
        CarPaintView paintView = Find<CarPaintView>();
        // Four paint choices; the buy button starts hidden for the paint the car already has.
        Assert.Equal(4, paintView.panPaint.transform.childCount);
        Assert.False(paintView.btnBuy.gameObject.activeSelf);
        // Tapping paint 1 previews it on the car show at once, before any purchase, and shows its
        // price.
        Click(paintView.panPaint.transform.Find("paint1"));
        Assert.Equal(1, carShow.PaintInfo.Id);
        int price = (int)BuyInfoModel.GetInfo(PaintInfoModel.GetPaintInfo(1).BuyId).Currency;
        Assert.Equal(price.ToString(), paintView.btnBuy.labelPrice.text);

        PlayerPrefs.SetInt("CountCoin", price);
        Click(paintView.btnBuy);
        Click(Dialog.btnConfirm);
        Assert.False(PaintInfoModel.GetPaintInfo(1).Locked);
        Assert.Equal(1, CarInfoModel.GetSelected().PaintCurrent.Id);
        Assert.False(paintView.btnBuy.gameObject.activeSelf);
        // Tapping the back collider closes the paint view, and the car show keeps the paint just
        // bought.
        Click(view.backCollider.transform);
        Assert.False(view.IsPaintView);
        Assert.Null(Find<CarPaintView>());
        Assert.Equal(1, carShow.PaintInfo.Id);
    }

    [Fact]
    public void UpgradePaysAndRaisesThePerformanceShown()
    {
        CarView view = Open(CarView.EntryEnum.garage);
        CarInfo mini = CarInfoModel.GetCarInfo(0);
        int score = mini.PerformanceScore;
        // Coins are set to exactly the first upgrade step's price.
        PlayerPrefs.SetInt("CountCoin", (int)mini.GetUpgradeBuyInfo(1).Currency);
        Click(view.btnUpgrade);
        CarUpgradeView upgradeView = Find<CarUpgradeView>();
        // The label counts from 1: the model's ControlLevel goes from 0 to 1 and the label from
        // "Lv.1/4" to "Lv.2/4", so the label shows the level plus one.
        Assert.Equal("Lv.1/4", upgradeView.itemControl.labelLevel.text);
        Click(upgradeView.itemControl.btnUpgrade);
        Assert.Equal(1, CarInfoModel.GetSelected().ControlLevel);
        Assert.Equal(0, GameSettings.CountCoin);
        Assert.Equal("Lv.2/4", upgradeView.itemControl.labelLevel.text);
        Assert.Equal(mini.Control.ToString("F0"), view.progressControl.labelValue.text);
        Assert.True(mini.PerformanceScore > score);
        Assert.Equal(string.Format(i18n.GetString(279), mini.PerformanceScore, mini.PerformanceScoreFull), view.labelPerformanceScore.text);

        // Escape closes the upgrade view in the same way as the back action.
        Engine.PressKey(KeyCode.Escape);
        Engine.Wait(0.5f);
        Assert.Null(Find<CarUpgradeView>());
        Assert.False(view.IsUpgradeView);
    }

    [Fact]
    public void DriftAndImpactLevelsOfferTheLevelsCarBeforeTheEquipScreen()
    {
        // drift: the Mini's handling is too low and the level's AE86 is locked
        CarView view = Open(CarView.EntryEnum.normal, 7);
        // In drift level 7 with the Mini, the main button brings up prompt 543 naming the AE86;
        // cancelling keeps the Mini and goes on to the equip screen.
        Click(view.btnMain);
        Assert.Equal(string.Format(i18n.GetString(543), i18n.GetString(1002)), Dialog.content.text);
        Click(Dialog.btnCancel);
        Assert.NotNull(Find<CarEquipView>());

        // impact: the AE86 is not tough enough, the level's Mini is owned
        GameSettings.UnlockCar(CarInfoModel.GetCarInfo(1));
        GameSettings.IndexCarItem = 1;
        view = Open(CarView.EntryEnum.normal, 5);
        Click(view.btnMain);
        Assert.Equal(string.Format(i18n.GetString(546), i18n.GetString(1001)), Dialog.content.text);
        Click(Dialog.btnConfirm);
        Assert.Equal(0, CarInfoModel.GetSelected().Id);
        Assert.NotNull(Find<CarEquipView>());
    }

    [Fact]
    public void EquipBuysItemsAndTellsTheLackOnceBeforeTheRace()
    {
        CarView view = Open(CarView.EntryEnum.normal);
        Click(view.btnMain);
        CarEquipView equipView = Find<CarEquipView>();
        // Entry 1 of the equip list is bought here with 5 diamonds, which raises CountDash and the
        // count label.
        ItemEquipmentWidget dash = equipView.ItemEquipList[1];
        Assert.Equal("x0", dash.labelCount.text);
        PlayerPrefs.SetInt("CountDiamond", 5);
        Click(dash.btnBuy);
        Click(Dialog.btnConfirm);
        Assert.Equal("x" + GameSettings.CountDash, dash.labelCount.text);
        Assert.True(GameSettings.CountDash > 0);

        Click(equipView.btnStart);
        // The first start reports the shortage with string 550, filled with two names and 5 and
        // 10; after the dialog is closed, a second start goes straight to the race with no dialog.
        Assert.Equal(string.Format(i18n.GetString(550), i18n.GetString(1024), i18n.GetString(8), 5, 10), Dialog.content.text);
        Click(Dialog.btnClose);
        Assert.Null(Dialog);
        Click(equipView.btnStart);
        Assert.Null(Dialog);
        Assert.Equal("Race", Application.loadedLevelName);
    }

    [Fact]
    public void TestDriveUsesTheChanceThenCountsDownTwoHours()
    {
        CarView view = Open(CarView.EntryEnum.normal);
        Assert.Equal(i18n.GetString(372), view.btnTestDirve.label.text);
        // The test drive switches the garage to the AE86 and hides the button; the race started
        // from it is the test level and uses up the one chance.
        Click(view.btnTestDirve);
        view = Find<CarView>();
        Assert.Equal(i18n.GetString(1002), view.labelCarName.text);
        Assert.False(view.btnTestDirve.gameObject.activeSelf);
        Click(view.btnMain);
        Click(Find<CarEquipView>().btnStart);
        Click(Dialog.btnCancel);
        Assert.True(LevelInfoModel.GetSelected().IsTestLevel);
        Assert.Equal("Race", Application.loadedLevelName);
        Assert.Equal(0, GameSettings.HasTestChance);

        view = Open(CarView.EntryEnum.normal);
        // After the test drive the button counts down from 7200 seconds, with up to ten seconds
        // lost to the waits in between; two seconds of engine time lower it by exactly 2.
        int left = SecondsLeft(view);
        Assert.InRange(left, 7190, 7200);
        Engine.Wait(2f);
        Assert.Equal(left - 2, SecondsLeft(view));
        Click(view.btnTestDirve);
        // Tapping the button during the countdown opens the gift view.
        Assert.NotNull(Find<GiftView>());

        // Moving the stored gift time back by 7200 seconds ends the countdown and hides the
        // button, until RecoverTestChance brings back string 372.
        PlayerPrefs.SetString("TestDriveGiftTime", (double.Parse(GameSettings.TestDriveGiftTime) - 7200).ToString());
        view = Open(CarView.EntryEnum.normal);
        Assert.False(view.btnTestDirve.gameObject.activeSelf);
        GameSettings.RecoverTestChance();
        view = Open(CarView.EntryEnum.normal);
        Assert.Equal(i18n.GetString(372), view.btnTestDirve.label.text);
    }
}
