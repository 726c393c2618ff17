/*
 * One-step guide on the result screen after a won race: the assistant prints a message and then
 * highlights the get-award button. The ResultView comes from the "UIRoot"-tagged object in Awake;
 * if it is missing, the highlight is skipped.
 */
using UnityEngine;

/// <summary>
/// 结果界面比赛胜利指引
/// </summary>
public class ResultWinGuide : AbstractGuide
{
    private ResultView resultView;

    private void Awake()
    {
        GameObject temp = GameObject.FindGameObjectWithTag("UIRoot");
        if(null != temp)
        {
            resultView = temp.GetComponent<ResultView>();
        }
    }

    public void Init()
    {
        // SkipOne is the skip handler and "win" the step name.
        InheritComponent(GetComponent<AbstractGuide>(), SkipOne, StepEnum.win.ToString());

        step = 0;
        guideList = new BetterList<Constant.VoidVoidDelegate>();
        guideList.Add(Step01);
        //启动
        guideList[step]();
    }

    public static void Create(GameObject parent, int depth)
    {
        GameObject obj = CreateGuide(parent, depth);
        obj.AddComponent<ResultWinGuide>();
        obj.GetComponent<ResultWinGuide>().Init();
    }

    /// <summary>
    /// Step01 截图展示指引内容
    /// </summary>
    private void Step01()
    {
        if (null == assistantWidget)
        {
            assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, false, null);
        }

        float time = assistantWidget.PrintChat(i18n.GetString(592), false);
        Invoke("Step01Invoke", time);

        //让消息聊天飞速结束
        SpeedUpChatMsg("Step01Invoke");
    }

    /// <summary>
    /// 动态
    /// </summary>
    protected void Step01Invoke()
    {
        if (null != resultView)
        {
            resultView.btnGetAward.ShowGuide(null, mask.depth, 2, 637, Step01Event);
        }
    }

    /// <summary>
    /// 点击
    /// </summary>
    /// <param name="button"></param>
    private void Step01Event(GameObject button)
    {
        // No null check here because this handler is registered only by Step01Invoke after
        // resultView was found non-null.
        resultView.btnGetAward.DelClick(button);
    }
}
