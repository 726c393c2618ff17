/*
 * Checks the game's data tables and model classes directly, without loading a scene: looking up
 * and choosing cars, unlocking and upgrading a car, unlocking levels and chapters, completing and
 * claiming tasks, and looking up shop offers and battle awards by range. Each test inherits
 * GameTest, so it starts on a fresh engine with an empty prefs file. That is why car 1 starts
 * locked and the coin count starts at zero. Assertions read state back through GameSettings and
 * the models after each call, so the order of calls inside a test matters.
 */
using Xunit;

public class DataTest : GameTest
{
    [Fact]
    public void CarsAreFoundByClassAndByTheBitsOfAnItem()
    {
        // Item 18 is the bits 2 and 16 combined, and the lookup matches cars by bit, returning ids
        // 1 and 4 in that order.
        Assert.Equal(new[] { 1, 4 }, CarInfoModel.GetCarInfoListByItemId(2 | 16).ConvertAll(c => c.Id).ToArray());
        // Starts at 1 because test-car gifts run one per car from car 1 on: car 1 gets
        // GIFT_TESTCAR_AE86, car 2 the next id, and so on.
        for (int carId = 1; carId < CarInfoData.datas.Length; carId++)
        {
            Assert.Equal(GiftInfoData.GIFT_TESTCAR_AE86 + carId - 1, GiftInfoModel.GetGiftInfoByCarId(carId).Id);
        }
        // Choosing car 11 also moves the class index to that car's class, 3, so the selection and
        // the class tab stay in step.
        CarInfoModel.ChooseTheCar(11);
        Assert.Equal(3, GameSettings.IndexCarClass);
        Assert.Equal(11, CarInfoModel.GetSelected().Id);
        Assert.Equal(3, CarInfoModel.GetClassSubCount(CarInfoModel.GetClassCount() - 1));
    }

    [Fact]
    public void UnlockingAndUpgradingACar()
    {
        CarInfo car = CarInfoModel.GetCarInfo(1);
        // On a fresh save car 1 is locked, so the test-car offer is due.
        Assert.True(car.Locked && CarInfoModel.NeedShowTestCar());
        // Grants the car through the purchase path, using its buy record's item, the same way a
        // bought item is delivered.
        BuyInfoModel.GetItem(GameData.ItemTypeEnum.car.ToString(), BuyInfoModel.GetInfo(car.BuyId).Item);
        Assert.False(car.Locked);
        // Once car 1 is owned, the offered test car moves on to id 2.
        Assert.Equal(2, GameSettings.TestCarId);

        Assert.Equal(1, car.Crash);
        // RemainUpgradeBuyInfo holds the total still to pay for upgrades, so one crash step lowers
        // it by exactly that step's price.
        float remain = car.RemainUpgradeBuyInfo.Currency;
        GameSettings.UpgradeLevelCrash(car, 1);
        Assert.Equal(2, car.Crash);
        Assert.Equal(remain - car.GetUpgradeBuyInfo(1).Currency, car.RemainUpgradeBuyInfo.Currency);
        // IsAllFull stays false until the crash stat, the fourth one, is raised as well.
        GameSettings.UpgradeLevelMaxspeed(car, car.MaxspeedLevelCount - 1);
        GameSettings.UpgradeLevelAccele(car, car.AcceleLevelCount - 1);
        GameSettings.UpgradeLevelControl(car, car.ControlLevelCount - 1);
        Assert.False(car.IsAllFull);
        GameSettings.UpgradeLevelCrash(car, car.CrashLevelCount - 1);
        Assert.True(car.IsAllFull);
        // With every stat full, the score reaches its ceiling and nothing is left to pay.
        Assert.Equal(car.PerformanceScoreFull, car.PerformanceScore);
        Assert.Equal(0f, car.RemainUpgradeBuyInfo.Currency);
    }

    [Fact]
    public void LevelsOpenInTurnAndAChapterOpensWithItsFirstLevel()
    {
        // On a fresh save only the first level of page 0 is open and marked new, and the chapter
        // of page 1 is locked.
        LevelInfo[] page1 = LevelInfoModel.GetPageArray(0);
        Assert.False(page1[0].LockedLevel);
        Assert.True(page1[0].IsNew);
        Assert.True(page1[1].LockedLevel);
        Assert.True(LevelInfoModel.GetPageArray(1)[0].ChapterInfo.Locked);

        // UnlockNextLevel works from the selected level, so SetSelected must come first.
        LevelInfoModel.SetSelected(LevelInfoData.datas[7]);
        LevelInfoModel.UnlockNextLevel();
        Assert.False(LevelInfoData.datas[8].LockedLevel); // the special level
        Assert.False(LevelInfoData.datas[9].LockedLevel); // open with the special level before it
        // Passing level 9 opens the chapter of page 1 and records "187" as the chapter to
        // announce, while level 11 stays locked.
        LevelInfoModel.SetSelected(LevelInfoData.datas[9]);
        LevelInfoModel.UnlockNextLevel();
        Assert.Equal("187", GameSettings.ChapterNew);
        Assert.False(LevelInfoModel.GetPageArray(1)[0].ChapterInfo.Locked);
        Assert.True(LevelInfoData.datas[11].LockedLevel);

        // Buying chapter item 2 unlocks page 2's chapter directly, without passing any levels.
        BuyInfoModel.GetItem(GameData.ItemTypeEnum.chapter.ToString(), 2);
        Assert.False(LevelInfoModel.GetPageArray(2)[0].ChapterInfo.Locked);
        Assert.Equal(5, LevelInfoModel.GetLevelPageCount());

        // every level reads its mode, car, players and texts
        foreach (LevelInfo level in LevelInfoData.datas)
        {
            string shown = level.GetConditionPassShow() + level.GetCarLimitShow() + level.ModeInfo.NameSubId;
            // No level's shown text may contain "[", and each level's player array and player list
            // must agree in length.
            Assert.DoesNotContain("[", shown);
            Assert.Equal(level.PlayerArray.Length, level.PlayerList.Count);
        }
    }

    [Fact]
    public void TasksCompleteByScopeConditionAndTypeAndAreClaimedOnce()
    {
        string inning = TaskInfo.ScopeEnum.inning.ToString(), overall = TaskInfo.ScopeEnum.overall.ToString();
        string more = TaskInfo.ConditionEnum.more.ToString(), equal = TaskInfo.ConditionEnum.equal.ToString();
        LevelInfo level = LevelInfoData.datas[5];
        // This first round of results stays short of every target, so no task waits to be claimed,
        // though task 2 keeps 6 as its progress.
        TaskInfoModel.CompleteTask4Level(level, inning, more, TaskInfo.TypeEnum.impact_amount.ToString(), 6);
        TaskInfoModel.CompleteTask4Level(level, inning, equal, TaskInfo.TypeEnum.medal_amount.ToString(), 2);
        TaskInfoModel.CompleteTask4Level(level, overall, equal, TaskInfo.TypeEnum.level_pass.ToString(), 8);
        TaskInfoModel.CompleteTask4Level(level, overall, more, TaskInfo.TypeEnum.impact_amount.ToString(), 50);
        Assert.Equal(0, TaskInfoModel.GetCountWaitToGet());
        Assert.Equal(6f, TaskInfoData.datas[2].Progress);

        // Higher values finish three tasks, and those wait to be claimed.
        TaskInfoModel.CompleteTask4Level(level, inning, more, TaskInfo.TypeEnum.impact_amount.ToString(), 12);
        TaskInfoModel.CompleteTask4Level(level, inning, equal, TaskInfo.TypeEnum.medal_amount.ToString(), 3);
        TaskInfoModel.CompleteTask4Level(level, overall, equal, TaskInfo.TypeEnum.level_pass.ToString(), 9);
        Assert.Equal(3, TaskInfoModel.GetCountWaitToGet());

        // Claiming task 0 pays 5000 coins once; a second claim returns null and leaves two tasks
        // waiting.
        Assert.NotNull(TaskInfoModel.GetAward(TaskInfoData.datas[0]));
        Assert.Equal(5000, GameSettings.CountCoin);
        Assert.Null(TaskInfoModel.GetAward(TaskInfoData.datas[0]));
        Assert.Equal(2, TaskInfoModel.GetCountWaitToGet());
    }

    [Fact]
    public void ShopOffersAndBattleAwardsByRange()
    {
        // The exchange offer is picked by the range the amount falls in: 30000 selects the offer
        // giving 52000, and 999999, beyond every range, gets the top offer of 240000.
        Assert.Equal(52000, ShopInfoModel.GetSuitedShopInfo(ShopInfo.TypeEnum.exchange.ToString(), 30000).BuyInfo.Item);
        Assert.Equal(240000, ShopInfoModel.GetSuitedShopInfo(ShopInfo.TypeEnum.exchange.ToString(), 999999).BuyInfo.Item);
        // GetDiscount returns an array: shop 16 gives {8, 30}, and shop 13's first value is 10.
        Assert.Equal(new[] { 8, 30 }, ShopInfoModel.GetDiscount(ShopInfoModel.GetShopInfo(16)));
        Assert.Equal(10, ShopInfoModel.GetDiscount(ShopInfoModel.GetShopInfo(13))[0]);

        // Each pair is a rank and its expected award name id, covering the range edges: rank 1
        // alone, 2–3, 4–10, and 11 up to at least 500.
        int[][] ranks = { new[] { 1, 776 }, new[] { 2, 777 }, new[] { 3, 777 }, new[] { 4, 778 }, new[] { 10, 778 }, new[] { 11, 779 }, new[] { 500, 779 } };
        foreach (int[] rank in ranks)
        {
            Assert.Equal(rank[1], BattleAwardInfoModel.GetAwardInfoByRank(rank[0]).NameId);
        }
        // An award holds a gift for each race mode; a drift race from the battle info maps to
        // level 63.
        GiftInfo gift = BattleAwardInfoModel.GetAwardInfoByRank(1).GetGiftInfo(RaceMode.MODE_DRIFT);
        Assert.Equal(GiftInfoData.GIFT_BATTLE_DRIFT1, gift.Id);
        Assert.Equal(LevelInfoData.datas[63], LevelInfoModel.GetBattleLevel(new EntityRaceInfo { matchType = RaceMode.MODE_DRIFT }));
    }
}
