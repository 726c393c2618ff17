/*
 * One-step guide on the win screen that shows a chat line and then highlights the main button.
 * Init moves the guide 1000 units down and starts the step only two seconds later in InitInvoke,
 * which moves it back to the origin. Its skip handler calls Enabled(false) on the main and
 * continue buttons and then forwards to SkipThree.
 */
using UnityEngine;

/// <summary>
/// 结果界面比赛胜利领取奖励指引
/// </summary>
public class ResultRewardGuide4Assistant : AbstractGuide
{
    private ResultAfterWinView view;

    private void Awake()
    {
        GameObject temp = GameObject.FindGameObjectWithTag("UIRoot");
        if (null != temp)
        {
            view = temp.GetComponent<ResultAfterWinView>();
        }
    }

    public void Init()
    {
        // Keeps the guide out of view during the two-second wait; InitInvoke sets y back to 0.
        transform.localPosition = new Vector3(0, -1000f, 0);

        InheritComponent(GetComponent<AbstractGuide>(), Skip4Assistant, StepEnum.reward.ToString());

        // InitInvoke is found by name and is the only place guideList is built, so no step runs
        // before it fires.
        Invoke("InitInvoke", 2.0f);
    }

    // the skip gives back the buttons the view turned off for the guide
    private void Skip4Assistant(GameObject button)
    {
        // Both calls use the view found in Awake.
        view.btnMain.Enabled(false);
        view.btnContinue.Enabled(false);
        SkipThree(button);
    }

    protected void InitInvoke()
    {
        transform.localPosition = new Vector3(0, 0f, 0);

        step = 0;
        guideList = new BetterList<Constant.VoidVoidDelegate>();
        guideList.Add(Step01);
        //启动
        guideList[step]();
    }

    public static void Create(GameObject parent, int depth)
    {
        GameObject obj = CreateGuide(parent, depth);
        obj.AddComponent<ResultRewardGuide4Assistant>();
        obj.GetComponent<ResultRewardGuide4Assistant>().Init();
    }

    #region Step01 看，你获得了蛋蛋哦~
    /// <summary>
    /// Step01
    /// </summary>
    private void Step01()
    {
        if (null == assistantWidget)
        {
            assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, false, null);
        }

        float time = assistantWidget.PrintChat(i18n.GetString(621), false);
        Invoke("Step01Invoke", time);

        //让消息聊天飞速结束
        SpeedUpChatMsg("Step01Invoke");
    }

    /// <summary>
    /// 动态
    /// </summary>
    protected void Step01Invoke()
    {
        view.btnMain.ShowGuide(null, mask.depth, 2, 639, Step01Event);
    }

    /// <summary>
    /// 点击
    /// </summary>
    /// <param name="button"></param>
    private void Step01Event(GameObject button)
    {
        // Only detaches the click handler; this guide has no further step.
        view.btnMain.DelClick(button);
    }
    #endregion
}
