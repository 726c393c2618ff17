/*
 * Keeps the player's settings and progress in PlayerPrefs behind static properties and methods,
 * each value under a fixed key or under a prefix joined with an id. Reads go through private
 * helpers that return a default for an absent key, so a fresh install has 0 coins, assistant level
 * 1 and one test chance. Booleans are stored as 1 or 0, and several methods update both the stored
 * value and the matching field of the info object they receive. BattleInfo alone lives only in
 * memory, but setting it records its id, which keys the per-battle best results.
 */
using UnityEngine;

public static class GameSettings
{
    ///////////////////////////////////////////////////////////////////////////
    // Keys (PlayerPrefs)

    private const string KEY_ASSISTANT_LEVEL = "AssistantLevel";
    /// <summary>
    /// Renaming any of these key strings leaves saved values under the old name, so existing
    /// players would read the defaults.
    /// </summary>
    private const string KEY_SOUND_SWITCH = "sound_switch";  // the key Welcome reads
    private const string KEY_CONTROL_WAY = "ControlWay";
    private const string KEY_DRIVE_VIEW = "DriveView";
    private const string KEY_COUNT_COIN = "CountCoin";
    private const string KEY_COUNT_DIAMOND = "CountDiamond";
    private const string KEY_COUNT_GAS = "CountGas";
    private const string KEY_COUNT_N2O = "CountN2O";
    private const string KEY_COUNT_DASH = "CountDash";
    private const string KEY_COUNT_MAGNET = "CountMagnet";
    private const string KEY_COUNT_MEDAL = "CountMedal";
    private const string KEY_COUNT_SIGN_IN = "CountSignIn";
    private const string KEY_COUNT_SIGN_IN_CONTINUE = "CountSigninContinue";
    private const string KEY_INDEX_CAR_ITEM = "IndexCarItem";
    private const string KEY_INDEX_CAR_CLASS = "IndexCarClass";
    private const string KEY_INDEX_LEVEL_PAGE = "IndexLevelPage";
    private const string KEY_HAS_TEST_CHANCE = "HasTestChance";
    private const string KEY_TEST_CAR_ID = "TestCarId";
    private const string KEY_TEST_DRIVE_GIFT_TIME = "TestDriveGiftTime";
    private const string KEY_HERO_NAME = "HeroName";
    private const string KEY_HERO_HEAD = "HeroHead";
    private const string KEY_CHAPTER_NEW = "ChapterNew";
    private const string KEY_NOTICE_CONTENT = "NoticeContent";
    private const string KEY_USER_ID = "UserId";
    private const string KEY_LAST_BATTLE_ID = "LastBattleId";
    private const string KEY_LAUNCH_TIME = "LaunchTime";
    private const string KEY_HAS_GET_EXCHANGE_PACKAGE = "HasGetExchangePackage";
    private const string KEY_ANY_RACE_LEVEL_PASSED = "AnyRaceLevelPassed";
    private const string KEY_MAX_RACE_LEVEL_PASSED = "MaxRaceLevelPassed";
    private const string KEY_NORMAL_LEVEL_PASS_COUNT = "NormalLevelPassCount";
    private const string KEY_SPECIAL_LEVEL_PASS_COUNT = "SpecialLevelPassCount";
    private const string KEY_SIGN_IN_DATA_TIME = "SignInDataTime";

    /// <summary>
    /// Each prefix is joined with an id, so a car with id 3 keeps its lock under CarLocked_3;
    /// changing a prefix orphans every value saved under it.
    /// </summary>
    private const string KEY_PRE_GIFT_GOT = "GiftGot_";
    private const string KEY_PRE_PAINT_LOCKED = "PaintLocked_";
    private const string KEY_PRE_LEVEL_LOCKED = "LevelLocked_";
    private const string KEY_PRE_LEVEL_MEDAL = "LevelMedal_";
    private const string KEY_PRE_LEVEL_PLAY_COUNT = "LevelPlayCount_";
    private const string KEY_PRE_LEVEL_RECORD = "LevelRecord_";
    private const string KEY_PRE_LEVEL_FIRST_PASS = "LevelFirstPass_";
    private const string KEY_PRE_LEVEL_WIN = "CountLevelWin_";
    private const string KEY_PRE_LEVEL_LOSE = "CountLevelLose_";
    private const string KEY_PRE_BATTLE_SCORE = "BattleScore_";
    private const string KEY_PRE_BATTLE_TIME = "BattleTime_";
    private const string KEY_PRE_FIRST_RACE_OF_MODE = "FirstRaceOfMode_";
    private const string KEY_PRE_SKIP_MODE_INTRODUCE = "SkipModeIntroduce_";
    private const string KEY_PRE_LEVEL_MAXSPEED = "UpgradeLevelMaxspeed_";
    private const string KEY_PRE_LEVEL_ACCELE = "UpgradeLevelAccele_";
    private const string KEY_PRE_LEVEL_CONTROL = "UpgradeLevelControl_";
    private const string KEY_PRE_LEVEL_CRASH = "UpgradeLevelCrash_";
    private const string KEY_PRE_CAR_LOCKED = "CarLocked_";
    private const string KEY_PRE_LEVEL_PLAYED = "LevelPlayed_";
    private const string KEY_PRE_TASK_PROGRESS = "TaskProgress_";
    private const string KEY_PRE_TASK_GOT = "TaskGot_";

    ///////////////////////////////////////////////////////////////////////////
    // Helpers

    private static int GetInt(string key, int defaultValue)
    {
        // Returns defaultValue when the key is absent; every int and bool read in this class goes
        // through here.
        return PlayerPrefs.GetInt(key, defaultValue);
    }

    private static void SetInt(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
    }

    private static void AddInt(string key, int count)
    {
        // An absent key counts as 0, so adding 50 to a fresh coin count stores 50.
        SetInt(key, GetInt(key, 0) + count);
    }

    private static bool SubInt(string key, int count)
    {
        int current = GetInt(key, 0);
        // A short balance returns false and writes nothing: 30 coins and a cost of 50 keeps 30,
        // while a cost of 30 leaves 0 and returns true.
        if (current < count)
        {
            return false;
        }
        SetInt(key, current - count);
        return true;
    }

    private static string GetString(string key, string defaultValue)
    {
        return PlayerPrefs.GetString(key, defaultValue);
    }

    private static void SetString(string key, string value)
    {
        // Null is stored as an empty string, which getters with an empty default can't tell apart
        // from an absent key.
        PlayerPrefs.SetString(key, value == null ? string.Empty : value);
    }

    private static bool GetBool(string key, bool defaultValue)
    {
        // The default becomes 1 or 0 before the lookup, and any stored int other than 1 reads as
        // false.
        return GetInt(key, defaultValue ? 1 : 0) == 1;
    }

    private static void SetBool(string key, bool value)
    {
        SetInt(key, value ? 1 : 0);
    }

    private static string NowSeconds()
    {
        // TotalSeconds is a double counting seconds since the start of the DateTime calendar in
        // local time, turned to text with the current culture's format.
        return new System.TimeSpan(System.DateTime.Now.Ticks).TotalSeconds.ToString();
    }

    ///////////////////////////////////////////////////////////////////////////
    // Settings

    public static int SoundSwitch
    {
        // Defaults to the toggle's on value, 1, so sound counts as on until the key is written.
        get { return GetInt(KEY_SOUND_SWITCH, (int)GameData.ToggleValueEnum.on); }
    }

    public static int ControlWay
    {
        get { return GetInt(KEY_CONTROL_WAY, 0); }
    }

    public static int DriveView
    {
        get { return GetInt(KEY_DRIVE_VIEW, 0); }
    }

    ///////////////////////////////////////////////////////////////////////////
    // Assistant

    public static int AssistantLevel
    {
        // Starts at 1; the setter is private, so AddAssistantLevel is the only way this class
        // raises it.
        get { return GetInt(KEY_ASSISTANT_LEVEL, 1); }
        private set { SetInt(KEY_ASSISTANT_LEVEL, value); }
    }

    public static bool AddAssistantLevel()
    {
        // At AssistantInfoModel.MaxLevel or above it returns false and writes nothing, so this
        // method never takes the level past the max.
        if (AssistantLevel >= AssistantInfoModel.MaxLevel)
        {
            return false;
        }
        AssistantLevel = AssistantLevel + 1;
        return true;
    }

    ///////////////////////////////////////////////////////////////////////////
    // Currency & items

    public static int CountCoin
    {
        get { return GetInt(KEY_COUNT_COIN, 0); }
    }

    public static int CountDiamond
    {
        get { return GetInt(KEY_COUNT_DIAMOND, 0); }
    }

    public static int CountN2O
    {
        get { return GetInt(KEY_COUNT_N2O, 0); }
    }

    public static int CountDash
    {
        get { return GetInt(KEY_COUNT_DASH, 0); }
    }

    public static int CountMagnet
    {
        get { return GetInt(KEY_COUNT_MAGNET, 0); }
    }

    public static int CountMedal
    {
        get { return GetInt(KEY_COUNT_MEDAL, 0); }
    }

    public static bool SubCountCoin(int count)
    {
        // The result tells the caller whether the coins were taken; on false the balance is
        // untouched.
        return SubInt(KEY_COUNT_COIN, count);
    }

    public static bool SubCountDiamond(int count)
    {
        return SubInt(KEY_COUNT_DIAMOND, count);
    }

    public static void AddCountCoin(int count)
    {
        AddInt(KEY_COUNT_COIN, count);
    }

    public static void AddCountDiamond(int count)
    {
        AddInt(KEY_COUNT_DIAMOND, count);
    }

    public static void AddCountGas(int count)
    {
        AddInt(KEY_COUNT_GAS, count);
    }

    public static void AddCountN2O(int count)
    {
        AddInt(KEY_COUNT_N2O, count);
    }

    public static void AddCountDash(int count)
    {
        AddInt(KEY_COUNT_DASH, count);
    }

    public static void AddCountMagnet(int count)
    {
        AddInt(KEY_COUNT_MAGNET, count);
    }

    ///////////////////////////////////////////////////////////////////////////
    // Sign in

    public static int CountSignIn
    {
        get { return GetInt(KEY_COUNT_SIGN_IN, 0); }
        set { SetInt(KEY_COUNT_SIGN_IN, value); }
    }

    public static int CountSigninContinue
    {
        get { return GetInt(KEY_COUNT_SIGN_IN_CONTINUE, 0); }
        set { SetInt(KEY_COUNT_SIGN_IN_CONTINUE, value); }
    }

    public static string SignInDataTime
    {
        // Kept as a string, with "0" when nothing was stored yet.
        get { return GetString(KEY_SIGN_IN_DATA_TIME, "0"); }
        set { SetString(KEY_SIGN_IN_DATA_TIME, value); }
    }

    ///////////////////////////////////////////////////////////////////////////
    // Unlock & gifts

    public static void UnlockCar(CarInfo carInfo)
    {
        // Only the stored flag changes here; no field of carInfo is set, unlike UnlockPaint and
        // UnlockLevel.
        SetBool(KEY_PRE_CAR_LOCKED + carInfo.Id, false);
        // the test car moves on to the next locked car
        if (carInfo.Id == TestCarId && CarInfoModel.GetLockedCarList().Count > 0)
        {
            // The first car of the locked list becomes the test car; with no locked car left the
            // old id stays.
            TestCarId = CarInfoModel.GetLockedCarList()[0].Id;
        }
    }

    public static bool GetCarLocked(int carId, bool lockedDefault)
    {
        // lockedDefault applies until the car's key is first written, so each car's starting lock
        // comes from the caller.
        return GetBool(KEY_PRE_CAR_LOCKED + carId, lockedDefault);
    }

    public static void UnlockLevel(LevelInfo levelInfo)
    {
        // The stored flag is written only while it still reads locked, but the levelInfo field is
        // cleared either way, so a second call changes nothing.
        if (GetBool(KEY_PRE_LEVEL_LOCKED + levelInfo.Id, true))
        {
            SetBool(KEY_PRE_LEVEL_LOCKED + levelInfo.Id, false);
        }
        levelInfo.LockedLevel = false;
    }

    public static void GotGift(GiftInfo gift)
    {
        // Sets the stored flag and gift.IsGot together, so GetGiftGot and the object agree
        // afterwards.
        SetBool(KEY_PRE_GIFT_GOT + gift.Id, true);
        gift.IsGot = true;
    }

    public static bool GetGiftGot(GiftInfo giftInfo)
    {
        return GetBool(KEY_PRE_GIFT_GOT + giftInfo.Id, false);
    }

    // the first chapter is open; another is open once its first level is
    public static bool GetChapterLocked(ChapterInfo chapterInfo)
    {
        LevelInfo[] levels = LevelInfoModel.GetChapterArray(chapterInfo.Id);
        // Beyond the first chapter, one with no levels reads as locked, and its first level counts
        // as locked while that level's key is absent or 1.
        return chapterInfo.IdIndex > 0 && (levels.Length == 0 || GetBool(KEY_PRE_LEVEL_LOCKED + levels[0].Id, true));
    }

    public static bool GetPaintLocked(PaintInfo paintInfo)
    {
        // With no stored key the paint's own Locked value decides, so a paint open by default
        // needs no save entry.
        return GetBool(KEY_PRE_PAINT_LOCKED + paintInfo.Id, paintInfo.Locked);
    }

    public static void UnlockPaint(PaintInfo paintInfo)
    {
        SetBool(KEY_PRE_PAINT_LOCKED + paintInfo.Id, false);
        paintInfo.Locked = false;
    }

    ///////////////////////////////////////////////////////////////////////////
    // Garage

    public static int IndexCarItem
    {
        get { return GetInt(KEY_INDEX_CAR_ITEM, 0); }
        set { SetInt(KEY_INDEX_CAR_ITEM, value); }
    }

    public static int IndexCarClass
    {
        get { return GetInt(KEY_INDEX_CAR_CLASS, 0); }
        set { SetInt(KEY_INDEX_CAR_CLASS, value); }
    }

    public static void AddIndexCarClass()
    {
        int count = CarInfoModel.GetClassCount();
        // Wraps around: with 3 classes index 2 goes to 0; the class count must be above 0, since a
        // modulo by 0 throws.
        IndexCarClass = (IndexCarClass + 1) % count;
    }

    public static void SubIndexCarClass()
    {
        int count = CarInfoModel.GetClassCount();
        // Adding count before the modulo keeps the index non-negative: with 3 classes, 0 goes to
        // (0 - 1 + 3) % 3 = 2.
        IndexCarClass = (IndexCarClass - 1 + count) % count;
    }

    public static void UpgradeLevelMaxspeed(CarInfo carInfo, int level)
    {
        // The four upgrade setters store the level as given, with no bound checked here, so the
        // caller decides the next level.
        SetInt(KEY_PRE_LEVEL_MAXSPEED + carInfo.Id, level);
    }

    public static void UpgradeLevelAccele(CarInfo carInfo, int level)
    {
        SetInt(KEY_PRE_LEVEL_ACCELE + carInfo.Id, level);
    }

    public static void UpgradeLevelControl(CarInfo carInfo, int level)
    {
        SetInt(KEY_PRE_LEVEL_CONTROL + carInfo.Id, level);
    }

    public static void UpgradeLevelCrash(CarInfo carInfo, int level)
    {
        SetInt(KEY_PRE_LEVEL_CRASH + carInfo.Id, level);
    }

    public static int GetUpgradeLevelMaxspeed(CarInfo carInfo)
    {
        // Maxspeed, accele and control start at level 0 when nothing is stored.
        return GetInt(KEY_PRE_LEVEL_MAXSPEED + carInfo.Id, 0);
    }

    public static int GetUpgradeLevelAccele(CarInfo carInfo)
    {
        return GetInt(KEY_PRE_LEVEL_ACCELE + carInfo.Id, 0);
    }

    public static int GetUpgradeLevelControl(CarInfo carInfo)
    {
        return GetInt(KEY_PRE_LEVEL_CONTROL + carInfo.Id, 0);
    }

    public static int GetUpgradeLevelCrash(CarInfo carInfo, int levelBase)
    {
        // Unlike the other three, the crash level's starting value comes from the caller's
        // levelBase until the key is first written.
        return GetInt(KEY_PRE_LEVEL_CRASH + carInfo.Id, levelBase);
    }

    ///////////////////////////////////////////////////////////////////////////
    // Test drive

    public static int HasTestChance
    {
        // Starts at 1, so a fresh install has one chance; UseTestChance sets 0 and only
        // RecoverTestChance sets it back to 1.
        get { return GetInt(KEY_HAS_TEST_CHANCE, 1); }
        private set { SetInt(KEY_HAS_TEST_CHANCE, value); }
    }

    public static int TestCarId
    {
        // Defaults to car id 1; within this class the private setter is used only by UnlockCar.
        get { return GetInt(KEY_TEST_CAR_ID, 1); }
        private set { SetInt(KEY_TEST_CAR_ID, value); }
    }

    public static string TestDriveGiftTime
    {
        // Holds a NowSeconds string, or "0" when no chance has been used.
        get { return GetString(KEY_TEST_DRIVE_GIFT_TIME, "0"); }
        private set { SetString(KEY_TEST_DRIVE_GIFT_TIME, value); }
    }

    public static void RecoverTestChance()
    {
        HasTestChance = 1;
    }

    public static void UseTestChance()
    {
        HasTestChance = 0;
        // Clears the chance and stamps the moment of use in the same call, so the stamp matches
        // the latest use.
        TestDriveGiftTime = NowSeconds();
    }

    ///////////////////////////////////////////////////////////////////////////
    // Player

    // drawn from the player names at the first read, then kept
    public static string HeroName
    {
        get
        {
            string name = GetString(KEY_HERO_NAME, string.Empty);
            // An empty stored name counts as unset, so a cleared name is redrawn; if the drawn
            // name is empty too, the next read draws again.
            if (name.Length == 0)
            {
                name = UserInfoModel.GetRandomName();
                SetString(KEY_HERO_NAME, name);
            }
            return name;
        }
    }

    public static string HeroHead
    {
        get { return GetString(KEY_HERO_HEAD, "head00"); }
    }

    public static int UserId
    {
        get { return GetInt(KEY_USER_ID, 0); }
        set { SetInt(KEY_USER_ID, value); }
    }

    public static string NoticeContent
    {
        get { return GetString(KEY_NOTICE_CONTENT, string.Empty); }
        set { SetString(KEY_NOTICE_CONTENT, value); }
    }

    public static string LaunchTime
    {
        get { return GetString(KEY_LAUNCH_TIME, "0"); }
        set { SetString(KEY_LAUNCH_TIME, value); }
    }

    public static int HasGetExchangePackage
    {
        get { return GetInt(KEY_HAS_GET_EXCHANGE_PACKAGE, 0); }
        set { SetInt(KEY_HAS_GET_EXCHANGE_PACKAGE, value); }
    }

    ///////////////////////////////////////////////////////////////////////////
    // Battle (online)

    private static EntityBattleInfo battleInfo;
    public static EntityBattleInfo BattleInfo
    {
        get { return battleInfo; }
        set
        {
            // Held only in this static field and lost on restart; a non-null value also saves its
            // id as LastBattleId, while null leaves that id in place.
            battleInfo = value;
            if (value != null)
            {
                LastBattleId = value.id;
            }
        }
    }

    public static int LastBattleId
    {
        get { return GetInt(KEY_LAST_BATTLE_ID, 0); }
        private set { SetInt(KEY_LAST_BATTLE_ID, value); }
    }

    public static void AppendBattleReward(ResponseReward response)
    {
        // Looks up the award by the response's rank, then that award's gift for the match type,
        // and grants each of its items through BuyInfoModel.GetItem.
        GiftInfo gift = BattleAwardInfoModel.GetAwardInfoByRank(response.rank).GetGiftInfo(response.matchType);
        foreach (GiftItemInfo item in gift.ItemList)
        {
            BuyInfoModel.GetItem(item.Type, item.Count);
        }
    }

    ///////////////////////////////////////////////////////////////////////////
    // Levels

    public static int IndexLevelPage
    {
        get { return GetInt(KEY_INDEX_LEVEL_PAGE, 0); }
        set { SetInt(KEY_INDEX_LEVEL_PAGE, value); }
    }

    public static void AddIndexLevelPage()
    {
        IndexLevelPage = IndexLevelPage + 1;
    }

    public static void SubIndexLevelPage()
    {
        // Stops at 0, so going back from the first page does nothing.
        if (IndexLevelPage > 0)
        {
            IndexLevelPage = IndexLevelPage - 1;
        }
    }

    public static string ChapterNew
    {
        get { return GetString(KEY_CHAPTER_NEW, string.Empty); }
        set { SetString(KEY_CHAPTER_NEW, value); }
    }

    public static void LevelPlayed(LevelInfo levelInfo)
    {
        // Marks the level in storage and on levelInfo, so GetLevelNew and IsNew agree right away.
        SetBool(KEY_PRE_LEVEL_PLAYED + levelInfo.Id, true);
        levelInfo.IsNew = false;
    }

    // racing levels open one by one (UnlockLevel); the level after an open special level is open with it
    public static bool GetLevelLocked(LevelInfo levelInfo, string belongPre, bool isLockedPre)
    {
        // Non-racing levels are never locked, and a racing level is open once its stored key no
        // longer reads 1, as after UnlockLevel.
        if (!levelInfo.IsRacingLevel || !GetBool(KEY_PRE_LEVEL_LOCKED + levelInfo.Id, true))
        {
            return false;
        }
        // belongPre names the previous level's mode: special and open gives false, open; special
        // but locked, or any other mode, gives true, locked.
        return !LevelInfo.LevelModeEnum.special.ToString().Equals(belongPre) || isLockedPre;
    }

    public static bool GetLevelNew(LevelInfo levelInfo)
    {
        // New means racing, open and not yet passed to LevelPlayed; it reads
        // levelInfo.LockedLevel, so that field must be current before the call.
        return levelInfo.IsRacingLevel && !levelInfo.LockedLevel && !GetBool(KEY_PRE_LEVEL_PLAYED + levelInfo.Id, false);
    }

    public static int GetLevelMedal(int levelId)
    {
        return GetInt(KEY_PRE_LEVEL_MEDAL + levelId, 0);
    }

    /**
     * 记录关卡奖牌 (keeps the best result; the medal total follows)
     */
    public static void SetLevelMedal(LevelInfo levelInfo, int medalCount)
    {
        // Example: old 1, new 3 stores 3 and adds 2 to the medal total; new 2 after 3 changes
        // nothing, so the total counts only each level's best.
        int medalOld = GetLevelMedal(levelInfo.Id);
        if (medalCount > medalOld)
        {
            SetInt(KEY_PRE_LEVEL_MEDAL + levelInfo.Id, medalCount);
            AddInt(KEY_COUNT_MEDAL, medalCount - medalOld);
            levelInfo.CountMedal = medalCount;
        }
    }

    public static void AddLevelPlayCount(int levelId)
    {
        AddInt(KEY_PRE_LEVEL_PLAY_COUNT + levelId, 1);
    }

    public static int GetLevelPlayCount(int levelId)
    {
        return GetInt(KEY_PRE_LEVEL_PLAY_COUNT + levelId, 0);
    }

    public static float GetLevelRecord(int levelId)
    {
        // Returns -1 when no record was stored for the level.
        return PlayerPrefs.GetFloat(KEY_PRE_LEVEL_RECORD + levelId, -1f);
    }

    public static void SetLevelRecord(int levelId, float record)
    {
        PlayerPrefs.SetFloat(KEY_PRE_LEVEL_RECORD + levelId, record);
    }

    public static int GetLevelFirstPass(int levelId)
    {
        // Returns -1 until SetLevelFirstPass has stored a medal count for the level.
        return GetInt(KEY_PRE_LEVEL_FIRST_PASS + levelId, -1);
    }

    public static void SetLevelFirstPass(int levelId, int medalCount)
    {
        SetInt(KEY_PRE_LEVEL_FIRST_PASS + levelId, medalCount);
    }

    public static int AnyRaceLevelPassed
    {
        set { SetInt(KEY_ANY_RACE_LEVEL_PASSED, value); }
    }

    public static int MaxRaceLevelPassed
    {
        get { return GetInt(KEY_MAX_RACE_LEVEL_PASSED, -1); }
        set { SetInt(KEY_MAX_RACE_LEVEL_PASSED, value); }
    }

    public static void AddNormalLevelPassCount()
    {
        AddInt(KEY_NORMAL_LEVEL_PASS_COUNT, 1);
    }

    public static void AddSpecialLevelPassCount()
    {
        AddInt(KEY_SPECIAL_LEVEL_PASS_COUNT, 1);
    }

    public static void AddCountLevelWin(LevelInfo levelInfo)
    {
        // Win and lose counts are kept per level id, each starting at 0.
        AddInt(KEY_PRE_LEVEL_WIN + levelInfo.Id, 1);
    }

    public static void AddCountLevelLose(LevelInfo levelInfo)
    {
        AddInt(KEY_PRE_LEVEL_LOSE + levelInfo.Id, 1);
    }

    // the best result of a battle level in this battle: true when this one beats it (more score, or as much sooner)
    public static bool RefreshLevelResult(LevelInfo levelInfo, int score, float time, bool flag)
    {
        // The key joins LastBattleId and the level id, so each battle keeps its own bests: battle
        // 7, level 12 gives BattleScore_7_12 and BattleTime_7_12.
        string key = LastBattleId + "_" + levelInfo.Id;
        int scoreBest = GetInt(KEY_PRE_BATTLE_SCORE + key, -1);
        // Example: best 10 in 60 s; 12 in any time wins, 10 in 55 s wins, 10 in 60 s or more
        // loses, below 10 loses. With nothing stored the best is -1, so any score of 0 or more
        // wins.
        if (score < scoreBest || (score == scoreBest && time >= PlayerPrefs.GetFloat(KEY_PRE_BATTLE_TIME + key, 0f)))
        {
            return false;
        }
        // Score and time are written together, so the two keys describe the same run.
        SetInt(KEY_PRE_BATTLE_SCORE + key, score);
        PlayerPrefs.SetFloat(KEY_PRE_BATTLE_TIME + key, time);
        return true;
    }

    ///////////////////////////////////////////////////////////////////////////
    // Tasks

    public static float GetTaskProgress(int taskId)
    {
        return PlayerPrefs.GetFloat(KEY_PRE_TASK_PROGRESS + taskId, 0f);
    }

    public static void SetTaskProgress(int taskId, float progress)
    {
        PlayerPrefs.SetFloat(KEY_PRE_TASK_PROGRESS + taskId, progress);
    }

    public static bool GetTaskGot(int taskId)
    {
        // False until SetTaskGot stores true; nothing here sets it back.
        return GetBool(KEY_PRE_TASK_GOT + taskId, false);
    }

    public static void SetTaskGot(int taskId)
    {
        SetBool(KEY_PRE_TASK_GOT + taskId, true);
    }

    ///////////////////////////////////////////////////////////////////////////
    // Race modes

    public static bool GetFirstRaceOfMode(int mode)
    {
        // Reads true until SetFirstRaceOfMode stores false, so each mode id starts as true.
        return GetBool(KEY_PRE_FIRST_RACE_OF_MODE + mode, true);
    }

    public static void SetFirstRaceOfMode(int mode, bool value)
    {
        SetBool(KEY_PRE_FIRST_RACE_OF_MODE + mode, value);
    }

    public static void SetSkipModeIntroduce(int mode, bool value)
    {
        SetBool(KEY_PRE_SKIP_MODE_INTRODUCE + mode, value);
    }

    public static bool GetSkipModeIntroduce(int mode)
    {
        // False until SetSkipModeIntroduce stores true for that mode id.
        return GetBool(KEY_PRE_SKIP_MODE_INTRODUCE + mode, false);
    }
}
