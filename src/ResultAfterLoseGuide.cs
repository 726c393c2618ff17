/*
 * Shows a single caller-supplied chat message on the after-loss screen, hiding the view's own tip
 * label while it runs. The player dismisses it with a mask click, which restores the label and
 * removes the guide; the base guide gets no skip handler (null).
 */
using UnityEngine;

/// <summary>
/// 结果界面比赛失败指引
/// </summary>
public class ResultAfterLoseGuide : AbstractGuide
{
    private AfterLoseView view;
    private string chat;

    public void Init(AfterLoseView view, string chat)
    {
        this.view = view;
        // Printed as given in Step01, not looked up through i18n.
        this.chat = chat;

        InheritComponent(GetComponent<AbstractGuide>(), null, StepEnum.lose.ToString());

        step = 0;
        guideList = new BetterList<Constant.VoidVoidDelegate>();
        guideList.Add(Step01);
        //启动
        guideList[step]();
    }

    public static void Create(GameObject parent, int depth, AfterLoseView view, string chat)
    {
        GameObject obj = CreateGuide(parent, depth);
        obj.AddComponent<ResultAfterLoseGuide>();
        obj.GetComponent<ResultAfterLoseGuide>().Init(view, chat);
    }

    /// <summary>
    /// Step01 截图展示指引内容
    /// </summary>
    private void Step01()
    {
        // Hidden for the whole guide and shown again in Step01Event just before Remove.
        view.labelTip.gameObject.SetActive(false);

        if (null == assistantWidget)
        {
            assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, false, null);
        }

        float time = assistantWidget.PrintChat(chat, false);
        Invoke("Step01Invoke", time);

        //让消息聊天飞速结束
        SpeedUpChatMsg("Step01Invoke");
    }

    /// <summary>
    /// 动态
    /// </summary>
    protected void Step01Invoke()
    {
        SetMaskDelegate(Step01Event);

        SetLabelTip(i18n.GetString(628));
    }

    /// <summary>
    /// 点击
    /// </summary>
    /// <param name="button"></param>
    private void Step01Event(GameObject button)
    {
        view.labelTip.gameObject.SetActive(true);

        SetMaskDelegate(null);
        SetLabelTip(null);

        // With only one step, the guide removes itself instead of calling NextStep.
        Remove();
    }
}
