/*
 * Runs a six-step tutorial on the main screen around the assistant. It highlights the assistant
 * button, then shows two upgrade-panel widgets, then the title bar's back button, and finally the
 * license exam button, with mask-click pauses in Steps 02 and 04. Init hands the base guide its
 * setup, fills guideList in order and starts step 0. Each step prints a chat line from the shared
 * assistantWidget and uses Unity's Invoke to run its matching Invoke method once the returned time
 * has passed. That method arms either a highlighted button or a mask click whose handler calls
 * NextStep, and Step06 ends the chain with Remove.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 新主界面辅助指引
/// </summary>
public class MainGuide4Assistant : AbstractGuide
{
    /// <summary>
    /// Supplied by Init and read by every step to reach the buttons it highlights.
    /// </summary>
    private PrimaryView primaryView;
    /// <summary>
    /// Filled only in Step03 from primaryView.ObjAssistantUpgrade; Step03Invoke and Step03Event
    /// both use it, so it is null until Step03 has run.
    /// </summary>
    private AssistantUpgradeView assistantUpgradeView;

    public void Init(PrimaryView primaryView)
    {
        this.primaryView = primaryView;

        // Hands the base guide SkipThree as its skip handler and "main" as the step name.
        InheritComponent(GetComponent<AbstractGuide>(), SkipThree, StepEnum.main.ToString());

        step = 0;
        // Each handler advances with NextStep, so the order of these Add calls is the order the
        // player sees the steps.
        guideList = new BetterList<Constant.VoidVoidDelegate>();
        guideList.Add(Step01);
        guideList.Add(Step02);
        guideList.Add(Step03);
        guideList.Add(Step04);
        guideList.Add(Step05);
        guideList.Add(Step06);
        //启动
        guideList[step]();
    }

    public static void Create(GameObject parent, int depth, PrimaryView primaryView)
    {
        // Init runs inside Create and starts step 0 at once, so primaryView must already be fully
        // set up when Create is called.
        GameObject obj = CreateGuide(parent, depth);
        obj.AddComponent<MainGuide4Assistant>();
        obj.GetComponent<MainGuide4Assistant>().Init(primaryView);
    }

    #region Step01 小助手位置
    /// <summary>
    /// Step01 小助手位置
    /// </summary>
    private void Step01()
    {
        // Reuses an existing assistant widget if there is one; Step01 places a new one at the left
        // bottom.
        if (null == assistantWidget)
        {
            assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true, null);
        }

        // PrintChat returns a duration that becomes the Invoke delay, so the highlight appears
        // only after the chat line has had its time.
        float time = assistantWidget.PrintChat(i18n.GetString(622), false);
        // Invoke finds the method by its name string at runtime; renaming Step01Invoke without
        // changing this string and the SpeedUpChatMsg argument leaves the step waiting forever.
        Invoke("Step01Invoke", time);

        //让消息聊天飞速结束
        SpeedUpChatMsg("Step01Invoke");
    }

    /// <summary>
    /// 动态
    /// </summary>
    protected void Step01Invoke()
    {
        // Highlights the assistant button and routes its click to Step01Event.
        primaryView.btnAssistant.ShowGuide(null, mask.depth, 3, 651, Step01Event, new Vector3(-60f, 0, 0), new Vector3(-60f, 0, 0));
    }

    /// <summary>
    /// 点击
    /// </summary>
    /// <param name="button"></param>
    private void Step01Event(GameObject button)
    {
        // Undoes what Step01Invoke set up on the button: first the highlight, then the click
        // handler, and only then the next step starts.
        primaryView.btnAssistant.HideGuide(null, mask.depth);
        primaryView.btnAssistant.DelClick(button);

        NextStep();
    }
    #endregion

    #region Step02 截图升级界面
    /// <summary>
    /// Step02 截图升级界面
    /// </summary>
    private void Step02()
    {
        // The left-bottom widget from Step01 is removed and a new one made at the middle bottom;
        // Steps 03 to 05 only create a widget when none exists, so they keep this middle-bottom
        // one.
        if (null != assistantWidget)
        {
            assistantWidget.Remove();
        }

        assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_MIDDLE_BOTTOM, string.Empty, true, null);

        float time = assistantWidget.PrintChat(i18n.GetString(623), true);
        Invoke("Step02Invoke", time);

        //让消息聊天飞速结束
        SpeedUpChatMsg("Step02Invoke");
    }

    /// <summary>
    /// 动态
    /// </summary>
    protected void Step02Invoke()
    {
        // No button is highlighted here; the mask itself takes the click and a tip text is shown,
        // and Step02Event clears both by passing null.
        SetMaskDelegate(Step02Event);

        SetLabelTip(i18n.GetString(628));
    }

    /// <summary>
    /// 点击
    /// </summary>
    /// <param name="button"></param>
    private void Step02Event(GameObject button)
    {
        SetMaskDelegate(null);
        SetLabelTip(null);

        NextStep();
    }
    #endregion

    #region Step03 截图提示玩家领取奖励
    /// <summary>
    /// Step03 截图提示玩家领取奖励
    /// </summary>
    private void Step03()
    {
        // Read when this step runs rather than in Init; Step03Invoke and Step03Event both depend
        // on it being set here first.
        assistantUpgradeView = primaryView.ObjAssistantUpgrade.GetComponent<AssistantUpgradeView>();

        if (null == assistantWidget)
        {
            assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_MIDDLE_BOTTOM, string.Empty, true, null);
        }

        float time = assistantWidget.PrintChat(i18n.GetString(624), false);
        Invoke("Step03Invoke", time);

        //让消息聊天飞速结束
        SpeedUpChatMsg("Step03Invoke");
    }

    /// <summary>
    /// 动态
    /// </summary>
    protected void Step03Invoke()
    {
        // Two widgets are highlighted together, but only btnUpgrade carries the click handler that
        // leads to Step03Event.
        assistantUpgradeView.panLevelNext.GetComponent<AbstractWidget>().ShowGuide(null, mask.depth);
        assistantUpgradeView.btnUpgrade.ShowGuide(null, mask.depth, 1, 645, Step03Event, new Vector3(-50, 0, 0), new Vector3(-44, 0, 0));
    }

    /// <summary>
    /// 点击
    /// </summary>
    /// <param name="button"></param>
    private void Step03Event(GameObject button)
    {
        // Clears both highlights that Step03Invoke set, then detaches the click from btnUpgrade.
        assistantUpgradeView.panLevelNext.GetComponent<AbstractWidget>().HideGuide(null, mask.depth);
        assistantUpgradeView.btnUpgrade.HideGuide(null, mask.depth);
        assistantUpgradeView.btnUpgrade.DelClick(button);

        NextStep();
    }
    #endregion

    #region Step04 截图小助手上升一级，预期的奖励
    /// <summary>
    /// Step04 截图小助手上升一级，预期的奖励
    /// </summary>
    private void Step04()
    {
        if (null == assistantWidget)
        {
            assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_MIDDLE_BOTTOM, string.Empty, true, null);
        }

        float time = assistantWidget.PrintChat(i18n.GetString(625), true);
        Invoke("Step04Invoke", time);

        //让消息聊天飞速结束
        SpeedUpChatMsg("Step04Invoke");
    }

    /// <summary>
    /// 动态
    /// </summary>
    protected void Step04Invoke()
    {
        // Same mask-click pattern as Step02, with the same tip text id.
        SetMaskDelegate(Step04Event);

        SetLabelTip(i18n.GetString(628));
    }

    /// <summary>
    /// 点击
    /// </summary>
    /// <param name="button"></param>
    private void Step04Event(GameObject button)
    {
        SetMaskDelegate(null);
        SetLabelTip(null);

        NextStep();
    }
    #endregion

    #region Step05 截图玩家返回，看到小助手等级提升
    /// <summary>
    /// Step05 截图玩家返回，看到小助手等级提升
    /// </summary>
    private void Step05()
    {
        if (null == assistantWidget)
        {
            assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_MIDDLE_BOTTOM, string.Empty, true, null);
        }

        float time = assistantWidget.PrintChat(i18n.GetString(626), false);
        Invoke("Step05Invoke", time);

        //让消息聊天飞速结束
        SpeedUpChatMsg("Step05Invoke");
    }

    /// <summary>
    /// 动态
    /// </summary>
    protected void Step05Invoke()
    {
        // Highlights the title bar's back button; its click goes to Step05Event.
        primaryView.titleBar.btnBack.ShowGuide(null, mask.depth, 4, 648, Step05Event, new Vector3(13, -2, 0), new Vector3(13, 7, 0));
    }

    /// <summary>
    /// 点击
    /// </summary>
    /// <param name="button"></param>
    private void Step05Event(GameObject button)
    {
        primaryView.titleBar.btnBack.HideGuide(null, mask.depth);
        primaryView.titleBar.btnBack.DelClick(button);

        NextStep();
    }
    #endregion

    #region Step06 截图指引玩家点击考级赛按钮
    /// <summary>
    /// Step06 截图指引玩家点击考级赛按钮
    /// </summary>
    private void Step06()
    {
        // The third guide is recorded as finished and the task count refreshed as soon as this
        // step starts, before the player presses the exam button.
        GuideConstant.FinishGuideThree();
        primaryView.UpdateTaskCount();

        // Swaps the middle-bottom widget for a new one back at the left bottom.
        if (null != assistantWidget)
        {
            assistantWidget.Remove();
        }
        assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true, null);

        float time = assistantWidget.PrintChat(i18n.GetString(627), false);
        Invoke("Step06Invoke", time);

        //让消息聊天飞速结束
        SpeedUpChatMsg("Step06Invoke");
    }

    /// <summary>
    /// 动态
    /// </summary>
    protected void Step06Invoke()
    {
        // Unlike the other highlights in this class, no offset vectors are passed.
        primaryView.btnLicenseExam.ShowGuide(null, mask.depth, 1, 652, Step06Event);
    }

    /// <summary>
    /// 点击
    /// </summary>
    /// <param name="button"></param>
    private void Step06Event(GameObject button)
    {
        // Re-enables the main view, clears the highlight and click handler, then Remove ends the
        // guide instead of NextStep.
        primaryView.EnableView();
        primaryView.btnLicenseExam.HideGuide(null, mask.depth);
        primaryView.btnLicenseExam.DelClick(button);

        Remove();
    }
    #endregion
}
