public static class TaskInfoModel
{
    // the finished tasks whose award is not taken yet
    public static int GetCountWaitToGet()
    {
        int count = 0;
        foreach (TaskInfo info in TaskInfoData.datas)
        {
            if (info.IsDone && !info.IsGot)
            {
                count++;
            }
        }
        return count;
    }

    // a race's result (or a total) for the tasks of its scope, condition and type: the best value is kept
    public static void CompleteTask4Level(LevelInfo levelInfo, string scope, string condition, string type, float value)
    {
        foreach (TaskInfo info in TaskInfoData.datas)
        {
            if (info.Matches(scope, condition, type) && !info.IsDone)
            {
                if (condition.Equals(TaskInfo.ConditionEnum.equal.ToString()))
                {
                    if (value == info.Value)
                    {
                        GameSettings.SetTaskProgress(info.Id, value);
                    }
                }
                else if (value > info.Progress)
                {
                    GameSettings.SetTaskProgress(info.Id, value);
                }
            }
        }
    }

    // takes a finished task's award; returns what was got (null when there is none to take)
    public static string GetAward(TaskInfo info)
    {
        if (!info.IsDone || info.IsGot)
        {
            return null;
        }
        GameSettings.SetTaskGot(info.Id);
        return BuyInfoModel.GetItem(info.AwardType, info.AwardCount);
    }
}
