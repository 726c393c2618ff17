public static class LevelInfoModel
{
    public static LevelInfo GetSelected()
    {
        throw new System.NotImplementedException();
    }

    public static LevelInfo[] GetChapterArray(int chapterId)
    {
        throw new System.NotImplementedException();
    }

    public static LevelInfo AppointedLevel
    {
        set { throw new System.NotImplementedException(); }
    }

    public static bool PlayLevelTest()
    {
        throw new System.NotImplementedException();
    }

    public static int GetLevelPageCount()
    {
        throw new System.NotImplementedException();
    }

    public static ChapterInfo GetChapterInfoById(int chapterId)
    {
        throw new System.NotImplementedException();
    }

    public static void UnlockNextLevel()
    {
        throw new System.NotImplementedException();
    }
}
