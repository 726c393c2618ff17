/*
 * Builds the assistant from a prefab at one of two preset bottom positions and drives her chat
 * bubble. PrintChat returns a reading time that a caller can wait out before showing the next
 * message. Without a chat text she starts with the bubble hidden.
 */
using UnityEngine;

// the assistant girl with her chat bubble
public class ItemAssistantWidget : AbstractWidget
{
    public const int POS_LEFT_BOTTOM = 0;
    public const int POS_MIDDLE_BOTTOM = 1;
    private const float TIME_PER_CHAR = 0.05f;
    /// <summary>
    /// Indexed by POS_LEFT_BOTTOM and POS_MIDDLE_BOTTOM, so pos must be 0 or 1.
    /// </summary>
    private static readonly Vector3[] positions = { new Vector3(-360f, -180f, 0f), new Vector3(0f, -180f, 0f) };

    public UISprite imgAssistant;
    public UILabel labelChat;
    // shown while more messages follow
    public GameObject iconNext;

    // parent null: the view's panel root; delRemove: a click on her
    public static ItemAssistantWidget Create(GameObject parent, int depth, int pos, string chat = null, bool hasNext = false, UIEventListener.VoidDelegate delRemove = null)
    {
        GameObject go = (GameObject)Object.Instantiate(Resources.Load("Prefab/Component/ItemAssistant"));
        if (null == parent)
        {
            // With no parent given she is placed under the object tagged PanelRoot.
            parent = GameObject.FindGameObjectWithTag("PanelRoot");
        }
        go.transform.parent = parent.transform;
        go.transform.localPosition = positions[pos];
        go.transform.localScale = Vector3.one;

        ItemAssistantWidget widget = go.GetComponent<ItemAssistantWidget>();
        widget.imgAssistant.depth = depth + 1;
        // The chat label goes one above her image, so the text draws over her.
        widget.labelChat.depth = depth + 2;
        if (null != delRemove)
        {
            // Without delRemove, no click handler is set on her here.
            UIEventListener.Get(widget.imgAssistant.gameObject).onClick = delRemove;
        }
        if (string.IsNullOrEmpty(chat))
        {
            widget.HideChat();
        }
        else
        {
            widget.PrintChat(chat, hasNext);
        }
        return widget;
    }

    // returns the time the message takes to read
    public float PrintChat(string chat, bool hasNext = false)
    {
        labelChat.gameObject.SetActive(true);
        labelChat.text = chat;
        iconNext.SetActive(hasNext);
        // The reading time grows with the text length; a 40-character message gives 40 × 0.05 = 2
        // seconds.
        return chat.Length * TIME_PER_CHAR;
    }

    public void HideChat()
    {
        labelChat.gameObject.SetActive(false);
        iconNext.SetActive(false);
    }

    public void SetChat(string chat)
    {
        // SetChat always hides the next icon and discards the reading time.
        PrintChat(chat);
    }
}
