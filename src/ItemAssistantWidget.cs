using UnityEngine;

public class ItemAssistantWidget : AbstractWidget
{
    public const int POS_LEFT_BOTTOM = 0;
    public const int POS_MIDDLE_BOTTOM = 1;
    public UISprite imgAssistant;

    public static ItemAssistantWidget Create(GameObject parent, int depth, int pos, string chat = null, bool flag = false, UIEventListener.VoidDelegate delRemove = null)
    {
        throw new System.NotImplementedException();
    }

    public float PrintChat(string chat, bool flag = false)
    {
        throw new System.NotImplementedException();
    }

    public void HideChat()
    {
        throw new System.NotImplementedException();
    }

    public void SetChat(string chat)
    {
        throw new System.NotImplementedException();
    }
}
