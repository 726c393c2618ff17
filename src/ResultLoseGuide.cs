/*
 * One-step guide on the result screen after a lost race. The assistant prints a message, then the
 * retry button is highlighted, and pressing it destroys the result view and restarts the race
 * through RaceManager. The view is found through the object tagged "UIRoot" in Awake, and its uses
 * in the step are null-checked.
 */
using UnityEngine;

/// <summary>
/// 结果界面比赛失败指引
/// </summary>
public class ResultLoseGuide : AbstractGuide
{
    private ResultView resultView;

    private void Awake()
    {
        // Awake runs during AddComponent in Create when the object is active, so this lookup
        // happens before Init starts Step01; with no tagged object, or one without a ResultView,
        // resultView stays null.
        GameObject temp = GameObject.FindGameObjectWithTag("UIRoot");
        if (null != temp)
        {
            resultView = temp.GetComponent<ResultView>();
        }
    }

    public void Init()
    {
        InheritComponent(GetComponent<AbstractGuide>(), SkipOne, StepEnum.lose.ToString());

        step = 0;
        guideList = new BetterList<Constant.VoidVoidDelegate>();
        guideList.Add(Step01);
        //启动
        guideList[step]();
    }

    public static void Create(GameObject parent, int depth)
    {
        GameObject obj = CreateGuide(parent, depth);
        obj.AddComponent<ResultLoseGuide>();
        obj.GetComponent<ResultLoseGuide>().Init();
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

        float time = assistantWidget.PrintChat(i18n.GetString(591), false);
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
            // When resultView is null nothing is highlighted, so Step01Event is never registered
            // and the guide stays on this step.
            resultView.btnRetry.ShowGuide(null, mask.depth, 2, 635, Step01Event);
        }
    }

    /// <summary>
    /// 点击
    /// </summary>
    /// <param name="button"></param>
    private void Step01Event(GameObject button)
    {
        if (null != resultView)
        {
            // The result view is destroyed first, then the race restart is requested.
            Destroy(resultView.gameObject);
        }

        //重新游戏
        RaceManager.instance.raceUI.RestartRace();
    }

    private static void Test(GameObject button)
    {
        Debug.Log("test");
    }
}
