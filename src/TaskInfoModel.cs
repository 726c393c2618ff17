public static class TaskInfoModel
{
    public static int GetCountWaitToGet()
    {
        throw new System.NotImplementedException();
    }

    public static void CompleteTask4Level(LevelInfo levelInfo, string scope, string condition, string type, float value)
    {
        throw new System.NotImplementedException();
    }
}
