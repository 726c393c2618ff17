using System.Collections.Generic;

public static class LevelInfoModel
{
    private static LevelInfo selected;
    private static LevelInfo appointedLevel;

    // reads every level's lock, medals and novelty from the settings, chapter by chapter in order
    private static void UpdateState()
    {
        foreach (ChapterInfo chapterInfo in ChapterInfoData.datas)
        {
            chapterInfo.Locked = GameSettings.GetChapterLocked(chapterInfo);
            if (!chapterInfo.Locked)
            {
                // before its levels read their state (LevelInfo.UpdateState opens it after)
                GameSettings.UnlockLevel(GetChapterArray(chapterInfo.Id)[0]);
            }
        }
        string belongPre = null;
        bool isLockedPre = true;
        int chapterPre = -2;
        int index = 0;
        foreach (LevelInfo info in LevelInfoData.datas)
        {
            if (info.ChapterId != chapterPre)
            {
                belongPre = null;
                isLockedPre = true;
                chapterPre = info.ChapterId;
                index = 0;
            }
            info.SetSerialNum(info.ChapterId >= 0 ? GetChapterInfoById(info.ChapterId).IdIndex + 1 : 0, ++index);
            // a battle level keeps the players the server sent for its race
            if (info.RaceOfBattleInfo == null)
            {
                info.UpdateState(belongPre, isLockedPre);
            }
            belongPre = info.Belong;
            isLockedPre = info.LockedLevel;
        }
    }

    // the chosen level, else the furthest open racing level
    public static LevelInfo GetSelected()
    {
        UpdateState();
        if (appointedLevel != null)
        {
            return appointedLevel;
        }
        if (selected != null)
        {
            return selected;
        }
        LevelInfo last = LevelInfoData.datas[0];
        foreach (LevelInfo info in LevelInfoData.datas)
        {
            if (info.IsRacingLevel && !info.LockedLevel)
            {
                last = info;
            }
        }
        return last;
    }

    public static void SetSelected(LevelInfo levelInfo)
    {
        selected = levelInfo;
        appointedLevel = null;
    }

    public static LevelInfo[] GetChapterArray(int chapterId)
    {
        List<LevelInfo> list = new List<LevelInfo>();
        foreach (LevelInfo info in LevelInfoData.datas)
        {
            if (info.ChapterId == chapterId)
            {
                list.Add(info);
            }
        }
        return list.ToArray();
    }

    // the levels a level page shows, their state read
    public static LevelInfo[] GetPageArray(int page)
    {
        UpdateState();
        return GetChapterArray(ChapterInfoData.datas[page].Id);
    }

    // a level chosen by the program (test drive, battle) rather than by the player
    public static LevelInfo AppointedLevel
    {
        set { appointedLevel = value; }
    }

    // the test drive: the test car on the test level, while it is locked
    public static bool PlayLevelTest()
    {
        if (!CarInfoModel.NeedShowTestCar())
        {
            return false;
        }
        LevelInfo levelTest = LevelInfoData.datas[LevelInfoData.LEVEL_TEST];
        levelTest.SetTestCar(CarInfoModel.GetCarInfo(GameSettings.TestCarId));
        AppointedLevel = levelTest;
        return true;
    }

    // the battle level of a race of the battle: the one of its mode
    public static LevelInfo GetBattleLevel(EntityRaceInfo raceInfo)
    {
        UpdateState();
        foreach (LevelInfo info in LevelInfoData.datas)
        {
            if (info.IsBattleLevel && info.ModeId == raceInfo.matchType)
            {
                info.RaceOfBattleInfo = raceInfo;
                return info;
            }
        }
        return null;
    }

    public static int GetLevelPageCount()
    {
        int count = 0;
        foreach (ChapterInfo chapterInfo in ChapterInfoData.datas)
        {
            if (GetChapterArray(chapterInfo.Id).Length > 0)
            {
                count++;
            }
        }
        return count;
    }

    public static ChapterInfo GetChapterInfoById(int chapterId)
    {
        foreach (ChapterInfo chapterInfo in ChapterInfoData.datas)
        {
            if (chapterInfo.Id == chapterId)
            {
                return chapterInfo;
            }
        }
        return null;
    }

    // after the selected level is passed: the next level of the career opens (a new chapter is told once)
    public static void UnlockNextLevel()
    {
        LevelInfo levelInfo = GetSelected();
        int index = System.Array.IndexOf(LevelInfoData.datas, levelInfo) + 1;
        if (index < LevelInfoData.datas.Length && LevelInfoData.datas[index].IsRacingLevel)
        {
            LevelInfo next = LevelInfoData.datas[index];
            if (next.ChapterId != levelInfo.ChapterId && next.LockedLevel)
            {
                GameSettings.ChapterNew = next.ChapterId.ToString();
            }
            GameSettings.UnlockLevel(next);
            UpdateState();
        }
    }
}
