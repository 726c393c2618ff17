/*
 * Walks the player through the win-reward screen in six steps. First come four chat messages, each
 * dismissed by a mask click. Then the player opens every normal treasure box and reads two more
 * messages. After that the special treasure is opened, a message follows, and finally the main
 * button is pressed. Steps 01 and 03 loop over their id arrays by calling themselves from their
 * click handlers, counting with stepOf01 and stepOf03, and reach NextStep only after the last id.
 * The view comes from the "UIRoot"-tagged object in Awake, before Init starts step 0.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 结果界面比赛胜利领取奖励指引
/// </summary>
public class ResultRewardGuide : AbstractGuide
{
    private ResultAfterWinView view;

    /// <summary>
    /// Ids of localized chat lines, shown one per click by Step01 and Step03 respectively.
    /// </summary>
    private static int[] CHAT_MSG_ARRAY_STEP01 = new int[] { 593, 594, 595, 596 };
    private static int[] CHAT_MSG_ARRAY_STEP03 = new int[] { 597, 598 };

    /// <summary>
    /// 当前步骤
    /// </summary>
    private int stepOf01 = 0;
    /// <summary>
    /// Index into CHAT_MSG_ARRAY_STEP03, advanced by Step03Event.
    /// </summary>
    private int stepOf03 = 0;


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
        // SkipOne is the skip handler, and "reward" is the step name.
        InheritComponent(GetComponent<AbstractGuide>(), SkipOne, StepEnum.reward.ToString());

        step = 0;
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

    public static void Create(GameObject parent, int depth)
    {
        GameObject obj = CreateGuide(parent, depth);
        obj.AddComponent<ResultRewardGuide>();
        obj.GetComponent<ResultRewardGuide>().Init();
    }

    #region Step01 看，你获得了蛋蛋哦~
    /// <summary>
    /// Step01
    /// </summary>
    private void Step01()
    {
        if (null == assistantWidget)
        {
            assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true, null);
        }

        // The flag is true for every message but the last: with four ids, stepOf01 values 0, 1 and
        // 2 pass true and 3 passes false.
        float time = assistantWidget.PrintChat(i18n.GetString(CHAT_MSG_ARRAY_STEP01[stepOf01]), stepOf01 < CHAT_MSG_ARRAY_STEP01.Length - 1);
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
        // Incremented before the check, so after the fourth click stepOf01 is 4, equal to the
        // array length, and the guide moves on; earlier clicks rerun Step01 with the next id.
        stepOf01++;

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

    #region Step02 截图三个宝箱里的道具和金币
    /// <summary>
    /// Step02 截图三个宝箱里的道具和金币
    /// </summary>
    private void Step02()
    {
        if (null == assistantWidget)
        {
            assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true, null);
        }
        // The chat bubble is hidden because this step is driven by the boxes, not by a message.
        assistantWidget.HideChat();

        if (null != view)
        {
            // Step02 ends only through this delegate; the per-box clicks in Step02Event02 never
            // call NextStep.
            view.delNormalTreasureAllOpened = Step02Event01;

            List<string> buttonList;

            foreach (ItemResultAwardTreasureWidget widget in view.TreasureNormalList)
            {
                // Each widget gets its own list of the three child object names to highlight.
                buttonList = new List<string>();
                buttonList.Add("ImgTreasure");
                buttonList.Add("ImgGet");
                buttonList.Add("LabelItemGet");

                widget.ShowGuide(buttonList, mask.depth, 4, 638, Step02Event02);
            }
        }
    }

    /// <summary>
    /// 点击
    /// </summary>
    private void Step02Event01()
    {
        // Waits two seconds after the delegate fires before clearing the highlights and moving on.
        Invoke("Step02Event01Invoke", 2.0f);
    }

    /// <summary>
    /// 动态
    /// </summary>
    protected void Step02Event01Invoke()
    {
        List<string> buttonList;

        // Clears the highlight from every normal box with the same three names used in Step02,
        // including boxes already cleared by Step02Event02.
        foreach (ItemResultAwardTreasureWidget widget in view.TreasureNormalList)
        {
            buttonList = new List<string>();
            buttonList.Add("ImgTreasure");
            buttonList.Add("ImgGet");
            buttonList.Add("LabelItemGet");

            widget.HideGuide(buttonList, mask.depth);
        }

        NextStep();
    }

    /// <summary>
    /// 点击
    /// </summary>
    /// <param name="button"></param>
    private void Step02Event02(GameObject button)
    {
        // The clicked object carries an ItemGuideWidget whose Obj2Guide leads back to the treasure
        // widget, so only that box loses its highlight and click handler.
        ItemResultAwardTreasureWidget temp = button.GetComponent<ItemGuideWidget>().Obj2Guide.GetComponent<ItemResultAwardTreasureWidget>();

        List<string> buttonList = new List<string>();
        buttonList.Add("ImgTreasure");
        buttonList.Add("ImgGet");
        buttonList.Add("LabelItemGet");

        // Depth 0 is passed here, while Step02Event01Invoke passes mask.depth.
        temp.HideGuide(buttonList, 0);

        temp.DelClick(button);
    }
    #endregion

    #region Step03 截图装备碎片的重要性
    /// <summary>
    /// Step03 截图装备碎片的重要性
    /// </summary>
    private void Step03()
    {
        if (null == assistantWidget)
        {
            assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true, null);
        }

        // Unlike Step01, the flag is true for both messages.
        float time = assistantWidget.PrintChat(i18n.GetString(CHAT_MSG_ARRAY_STEP03[stepOf03]), true);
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
        // With two ids, the first click reruns Step03 with index 1 and the second makes stepOf03
        // equal 2, which moves on to Step04.
        stepOf03++;

        SetMaskDelegate(null);
        SetLabelTip(null);

        if (stepOf03 >= CHAT_MSG_ARRAY_STEP03.Length)
        {
            NextStep();
        }
        else
        {
            Step03();
        }
    }
    #endregion

    #region Step04 截图玩家点击开启宝箱，出现奖励
    /// <summary>
    /// Step04 截图玩家点击开启宝箱，出现奖励
    /// </summary>
    private void Step04()
    {
        if (null == assistantWidget)
        {
            assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true, null);
        }

        float time = assistantWidget.PrintChat(i18n.GetString(599), false);
        Invoke("Step04Invoke", time);

        //让消息聊天飞速结束
        SpeedUpChatMsg("Step04Invoke");
    }

    /// <summary>
    /// 动态
    /// </summary>
    protected void Step04Invoke()
    {
        if (null != view)
        {

            List<string> buttonList = new List<string>();
            buttonList.Add("ImgTreasure");
            buttonList.Add("ImgGet");
            buttonList.Add("LabelItemGet");

            // Highlights the special treasure's three children and routes the click to
            // Step04Event.
            view.TreasureSpecial.ShowGuide(buttonList, mask.depth, 4, 638, Step04Event);
        }
    }

    /// <summary>
    /// 点击
    /// </summary>
    /// <param name="button"></param>
    private void Step04Event(GameObject button)
    {
        List<string> buttonList = new List<string>();
        buttonList.Add("ImgTreasure");
        buttonList.Add("ImgGet");
        buttonList.Add("LabelItemGet");

        view.TreasureSpecial.HideGuide(buttonList, 0);

        view.TreasureSpecial.DelClick(button);

        // NextStep is delayed by two seconds through Step04EventInvoke, whose name must match this
        // string.
        Invoke("Step04EventInvoke", 2.0f);
    }

    protected void Step04EventInvoke()
    {
        NextStep();
    }
    #endregion

    #region Step05 截图指引如何参加特殊闯关赛领取道具
    /// <summary>
    /// Step05 截图指引如何参加特殊闯关赛领取道具
    /// </summary>
    private void Step05()
    {
        if (null == assistantWidget)
        {
            assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true, null);
        }

        float time = assistantWidget.PrintChat(i18n.GetString(600), true);
        Invoke("Step05Invoke", time);

        //让消息聊天飞速结束
        SpeedUpChatMsg("Step05Invoke");
    }

    /// <summary>
    /// 动态
    /// </summary>
    protected void Step05Invoke()
    {
        SetMaskDelegate(Step05Event);

        SetLabelTip(i18n.GetString(628));
    }

    /// <summary>
    /// 点击
    /// </summary>
    /// <param name="button"></param>
    private void Step05Event(GameObject button)
    {
        SetMaskDelegate(null);
        SetLabelTip(null);

        List<string> buttonList = new List<string>();
        buttonList.Add("ImgTreasure");
        buttonList.Add("ImgGet");
        buttonList.Add("LabelItemGet");

        // Hides the special treasure highlight again, this time with mask.depth, before moving on.
        view.TreasureSpecial.HideGuide(buttonList, mask.depth);

        NextStep();
    }
    #endregion

    #region Step06 截图指引玩家返回首页
    /// <summary>
    /// Step06 截图指引玩家返回首页
    /// </summary>
    private void Step06()
    {
        if (null == assistantWidget)
        {
            assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true, null);
        }

        float time = assistantWidget.PrintChat(i18n.GetString(601), false);
        Invoke("Step06Invoke", time);

        //让消息聊天飞速结束
        SpeedUpChatMsg("Step06Invoke");
    }

    /// <summary>
    /// 动态
    /// </summary>
    protected void Step06Invoke()
    {
        // Highlights the main button; its click goes to Step06Event.
        view.btnMain.ShowGuide(null, mask.depth, 2, 639, Step06Event);
    }

    /// <summary>
    /// 点击
    /// </summary>
    /// <param name="button"></param>
    private void Step06Event(GameObject button)
    {
        view.btnMain.DelClick(button);

        // The last step records completion through GuideConstant rather than calling NextStep.
        GuideConstant.FinishGuideOne();
    }
    #endregion
}
