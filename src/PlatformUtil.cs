public class PlatformUtil
{
    private static PlatformUtil instance;

    public static PlatformUtil Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new PlatformUtil();
            }
            return instance;
        }
    }

    public void ShowTextEditor(int type)
    {
        throw new System.NotImplementedException();
    }

    public static void ShowFeedBack()
    {
        throw new System.NotImplementedException();
    }

    public static void Comment()
    {
        throw new System.NotImplementedException();
    }

    public static bool ExitExtra()
    {
        throw new System.NotImplementedException();
    }

    public static bool NeedShowMoreGames()
    {
        throw new System.NotImplementedException();
    }

    public static bool IsUCChannel()
    {
        throw new System.NotImplementedException();
    }

    public static void ShowMoreGames()
    {
        throw new System.NotImplementedException();
    }
}
