/// <summary>
/// Holds one assistant chat entry: an id, a scene and a method kept as strings that match SceneEnum
/// and MethodEnum names, and a ChatId. AssistantChatInfoModel passes the ChatId to i18n.GetString
/// to get the text.
/// </summary>
public class AssistantChatInfo {

    public enum SceneEnum {
        main, upgrade, coup
    }

    /// <summary>
    /// Names that GetChatInfo compares with the entries' Method strings; in the shown table, only
    /// the coup scene uses values other than random.
    /// </summary>
    public enum MethodEnum {
        random, time, rank, impact, survivor, coin, drift, general
    }

    private int id;
    private string scene;
    private string method;
    private int chatId;

    public AssistantChatInfo(int id, string scene, string method, int chatId) {
        this.id = id;
        this.scene = scene;
        this.method = method;
        this.chatId = chatId;
    }

    public int Id {
        get { return this.id; }
        set { this.id = value; }
    }

    public string Scene {
        get { return this.scene; }
        set { this.scene = value; }
    }

    public string Method {
        get { return this.method; }
        set { this.method = value; }
    }

    public int ChatId {
        get { return this.chatId; }
        set { this.chatId = value; }
    }
}
