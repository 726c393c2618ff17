/*
 * Runs a five-step guided tour over the main screen as a chain of callbacks. Init stores the
 * PrimaryView, adds the step methods to guideList in run order and starts the first one. Steps 01,
 * 02, 03 and 05 print an assistant chat line, then use Invoke after the chat's duration to arm a
 * click handler that calls NextStep. Step04 instead waits for the sign-in view to close. Step03
 * stores the sign-in view that Step04 uses, and Step05's handler re-enables the primary view and
 * removes the guide.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 新主界面指引
/// </summary>
public class MainGuide : AbstractGuide
{
    private PrimaryView primaryView;
    private SignInView signInView;

    /// <summary>
    /// Chat message ids shown by Step01, one per click, indexed by stepOf01. With two ids, the
    /// first click raises stepOf01 to 1 and replays Step01 with 603. The second click raises it to
    /// 2, which equals the length, so the guide moves on.
    /// </summary>
    private static int[] CHAT_MSG_ARRAY_STEP01 = new int[] { 602, 603 };

    /// <summary>
    /// 当前步骤
    /// </summary>
    private int stepOf01 = 0;


    private void Awake()
    {
    }

    public void Init(PrimaryView primaryView)
    {
        this.primaryView = primaryView;

        InheritComponent(GetComponent<AbstractGuide>(), SkipTwo, StepEnum.main.ToString());

        // Order in guideList is the order the steps run. Step is reset to 0, so the call below
        // starts Step01.
        step = 0;
        guideList = new BetterList<Constant.VoidVoidDelegate>();
        guideList.Add(Step01);
        guideList.Add(Step02);
        guideList.Add(Step03);
        guideList.Add(Step04);
        guideList.Add(Step05);
        //启动
        guideList[step]();
    }

    public static void Create(GameObject parent, int depth, PrimaryView primaryView)
    {
        GameObject obj = CreateGuide(parent, depth);
        obj.AddComponent<MainGuide>();
        // Init must follow AddComponent, since it supplies primaryView and starts the first step.
        obj.GetComponent<MainGuide>().Init(primaryView);
    }

    #region Step01 欢迎，XXX
    /// <summary>
    /// Step01
    /// </summary>
    private void Step01()
    {
        if (null == assistantWidget)
        {
            // The assistant widget is created lazily and reused across steps. Step04 removes it,
            // so Step05 creates a new one.
            assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true, null);
        }

        float time = assistantWidget.PrintChat(i18n.GetString(CHAT_MSG_ARRAY_STEP01[stepOf01]), true);
        // PrintChat returns how long the chat takes, so the follow-up runs once the text has
        // finished. Invoke looks the method up by its name string, so renaming Step01Invoke breaks
        // this call without a compile error.
        Invoke("Step01Invoke", time);

        //让消息聊天飞速结束
        SpeedUpChatMsg("Step01Invoke");
    }

    /// <summary>
    /// 动态
    /// </summary>
    protected void Step01Invoke()
    {
        // A click anywhere on the mask continues the step, while tip 628 is shown.
        SetMaskDelegate(Step01Event);

        SetLabelTip(i18n.GetString(628));
    }

    /// <summary>
    /// 点击
    /// </summary>
    /// <param name="button"></param>
    private void Step01Event(GameObject button)
    {
        // The increment comes before the length check, so the check counts the message just shown.
        stepOf01++;

        // Clearing the mask handler and tip first keeps extra clicks from re-entering this handler
        // while the next message prints.
        SetMaskDelegate(null);
        SetLabelTip(null);

        if (stepOf01 >= CHAT_MSG_ARRAY_STEP01.Length)
        {
            NextStep();
        }
        else
        {
            Step01();
        }
    }
    #endregion

    #region Step02 截图自动领取登陆奖励
    /// <summary>
    /// Step02 截图自动领取登陆奖励
    /// </summary>
    private void Step02()
    {
        if (null == assistantWidget)
        {
            assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true, null);
        }

        float time = assistantWidget.PrintChat(i18n.GetString(604), false);
        Invoke("Step02Invoke", time);

        //让消息聊天飞速结束
        SpeedUpChatMsg("Step02Invoke");
    }

    /// <summary>
    /// 动态
    /// </summary>
    protected void Step02Invoke()
    {
        // Highlights the login award button; Step02Event runs when it is clicked.
        primaryView.btnLoginAward.ShowGuide(null, mask.depth, 1, 640, Step02Event);
    }

    /// <summary>
    /// 点击
    /// </summary>
    /// <param name="button"></param>
    private void Step02Event(GameObject button)
    {
        primaryView.btnLoginAward.HideGuide(null, mask.depth);
        primaryView.btnLoginAward.DelClick(button);

        NextStep();
    }
    #endregion

    #region Step03 截图自动领取签到奖励
    /// <summary>
    /// Step03 截图自动领取签到奖励
    /// </summary>
    private void Step03()
    {
        // If no object carries the tag, signInView keeps its old value. Step04 reads it without a
        // check, so the tagged view must exist when this step runs.
        GameObject viewSignIn = GameObject.FindGameObjectWithTag("ViewSignIn");
        if (null != viewSignIn)
        {
            signInView = viewSignIn.GetComponent<SignInView>();
        }

        if (null == assistantWidget)
        {
            assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true, null);
        }

        float time = assistantWidget.PrintChat(i18n.GetString(605), false);
        Invoke("Step03Invoke", time);

        //让消息聊天飞速结束
        SpeedUpChatMsg("Step03Invoke");
    }

    /// <summary>
    /// 动态
    /// </summary>
    protected void Step03Invoke()
    {
        SetMaskDelegate(Step03Event);

        SetLabelTip(i18n.GetString(628));
    }

    /// <summary>
    /// 点击
    /// </summary>
    /// <param name="button"></param>
    private void Step03Event(GameObject button)
    {
        SetMaskDelegate(null);
        SetLabelTip(null);

        NextStep();
    }
    #endregion

    #region Step04 截图自动签到自动领取签到背景奖励
    /// <summary>
    /// Step04 截图自动签到自动领取签到背景奖励
    /// </summary>
    private void Step04()
    {
        if (null != assistantWidget)
        {
            assistantWidget.Remove();
            // Setting the field to null makes Step05 create a fresh widget.
            assistantWidget = null;
        }

        // This step advances only when the sign-in view closes, through delAfterClose. The button
        // handler merely removes the highlights.
        signInView.delAfterClose = Step04Event01;

        signInView.btnSignIn.ShowGuide(null, mask.depth, 3, 641, Step04Event02);
        // The extra highlight is optional. Step04Event02 tests for it the same way before hiding
        // it.
        if (signInView.Item2SignIn)
        {
            signInView.Item2SignIn.ShowGuide(null, mask.depth, 0);
        }
    }

    /// <summary>
    /// 点击
    /// </summary>
    private void Step04Event01()
    {
        NextStep();
    }

    /// <summary>
    /// 点击
    /// </summary>
    /// <param name="button"></param>
    private void Step04Event02(GameObject button)
    {
        if (signInView.Item2SignIn)
        {
            signInView.Item2SignIn.HideGuide(null, mask.depth);
        }

        signInView.btnSignIn.HideGuide(null, mask.depth);
        signInView.btnSignIn.DelClick(button);
    }
    #endregion

    #region Step05 截图让玩家点击线下赛按钮进入闯关赛界面
    /// <summary>
    /// Step05 截图让玩家点击线下赛按钮进入闯关赛界面
    /// </summary>
    private void Step05()
    {
        if (null == assistantWidget)
        {
            assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true, null);
        }

        float time = assistantWidget.PrintChat(i18n.GetString(606), false);
        Invoke("Step05Invoke", time);

        //让消息聊天飞速结束
        SpeedUpChatMsg("Step05Invoke");
    }

    /// <summary>
    /// 动态
    /// </summary>
    protected void Step05Invoke()
    {
        primaryView.btnOffline.ShowGuide(null, mask.depth, 2, 642, Step05Event);
    }

    /// <summary>
    /// 点击
    /// </summary>
    /// <param name="button"></param>
    private void Step05Event(GameObject button)
    {
        // This is the last step, so nothing calls NextStep. The view is re-enabled and the guide
        // object is removed.
        primaryView.EnableView();
        primaryView.btnOffline.HideGuide(null, mask.depth);
        primaryView.btnOffline.DelClick(button);

        Remove();
    }
    #endregion
}
