// the phone platform (PlatformSdk): feedback, comment, more games, channel and the text editor
public class PlatformUtil
{
    private const string CHANNEL_UC = "uc";
    // the text editor's only use (type 6): the exchange code, typed back to the main menu
    private const string EDITOR_RECEIVER = "ViewPrimary(Clone)";
    private const string EDITOR_METHOD = "onExchangeCode";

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
        PlatformSdk.ShowTextEditor(type, EDITOR_RECEIVER, EDITOR_METHOD);
    }

    public static void ShowFeedBack()
    {
        PlatformSdk.Call("feedback");
    }

    public static void Comment()
    {
        PlatformSdk.Call("comment");
    }

    // no extra exit dialog on this platform: the game asks itself
    public static bool ExitExtra()
    {
        return false;
    }

    public static bool NeedShowMoreGames()
    {
        return !IsUCChannel();
    }

    public static bool IsUCChannel()
    {
        return CHANNEL_UC == PlatformSdk.Channel;
    }

    public static void ShowMoreGames()
    {
        PlatformSdk.Call("moreGames");
    }
}
