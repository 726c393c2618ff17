/*
 * Runs the main menu: it wires PrimaryView's buttons to its own handlers and sends each tap to
 * another controller, a dialog or a scene change. Create instantiates the prefab, which triggers
 * Awake (view Init and delegate wiring), and only then calls Init to store the CommonController.
 * Start pushes the view and runs the first-launch chain of guide, notice, sign-in and assistant,
 * which a static flag limits to once per process. Scene changes run through name-based Invoke
 * calls. It also checks six-character exchange codes against the same rule that GenerateCode
 * enumerates.
 */
using UnityEngine;

public class PrimaryController : AbstractController
{
    private CommonController commonController;
    private PrimaryView primaryView;
    /// <summary>
    /// Set once in Awake from Constant.IsDeadTime. When true, no button delegates are wired and
    /// Start shows only a dialog whose two buttons both quit.
    /// </summary>
    private bool isDead;
    private ItemAssistantWidget itemAssistant;
    /// <summary>
    /// Added in Awake, so each main-view instance owns its own NetController. Here it is used only
    /// for the battle-info request in Online.
    /// </summary>
    private NetController netController;

    //是否为第一次进入游戏
    private static bool isFirstIn = true;
    //是否为第一次打开第一个付款gift
    private bool isFirstInTmp4FirstPayGift;

    private void Awake()
    {
        netController = gameObject.AddComponent<NetController>();
        primaryView = GetComponent<PrimaryView>();
        // Awake must assign the del* fields below because PrimaryView.Start, which Unity runs
        // after every Awake, binds them to the buttons. Fields left unassigned are bound as null.
        primaryView.Init(this, commonController);
        isDead = Constant.IsDeadTime();
        if (!isDead)
        {
            primaryView.delLicenseExam = LicenseExam;
            primaryView.delTestDirve = TestDirve;
            primaryView.delLoginAward = LoginAward;
            primaryView.delCharge = Charge;
            primaryView.delGiftSuperPack = GiftSuperPack;
            primaryView.delGiftItemPack = GiftItemPack;
            primaryView.delGiftRichPack = GiftRichPack;
            primaryView.delGiftBeginerPack = GiftBeginnerPack;
            primaryView.delGiftIAdvancedPack = GiftAdvancedPack;
            primaryView.delGiftDriftPack = GiftDriftPack;
            primaryView.delNotice = Notice;
            primaryView.delService = Service;
            primaryView.delComment = Comment;
            primaryView.delAssistant = Assistant;
            primaryView.delCarSelect = CarSelect;
            primaryView.delOnline = Online;
            primaryView.delOffline = Offline;
            primaryView.delExchange = OnEnterExchangeCode;
        }
    }

    // Use this for initialization
    private void Start()
    {
        PushView(this);
        // Restores the daily test chance if the calendar day changed since the stored launch time,
        // then refreshes the test-drive button.
        RefreshLaunchTime();
        if (!isDead)
        {
            //第一次是指第一次启动游戏 不是第一次进入primaryView
            isFirstInTmp4FirstPayGift = isFirstIn;
            // First launch in this process: guide two wins outright. Otherwise the notice, then
            // sign-in, then the simple guide are tried in turn, and each is reached only when the
            // earlier one shows nothing. The notice and sign-in dialogs carry the chain on
            // themselves through NoticeConfirm and CheckNeedSignIn.
            if (isFirstIn)
            {
                if (GuideConstant.NeedShowGuideTwo())
                {
                    CheckNeedSignIn(isFirstIn);
                    primaryView.ShowGuideMain4Feature(commonController);
                }
                else
                {                 
                    //公告
                    if (!string.IsNullOrEmpty(GameSettings.NoticeContent))
                    {
                        // The null button marks this as the automatic first-launch notice. Notice
                        // then attaches NoticeConfirm and NoticeCancel, so closing it continues
                        // into sign-in.
                        Notice(null);
                    }
                    else
                    {
                        //签到
                      if( SignInController.CheckShowSignIn(this, BeforeSign, CheckNeedSignIn, false, isFirstIn))
                        {
                            //do nothing
                        }
                        else
                        {
                            //没有签到 主界面指向引导
                            primaryView.CheckNeedShowGuideSimpleMain(commonController);
                            primaryView.CheckNeedShowGiftWhenFirstStart();
                        }
                    }
                  
                    // The assistant widget is created only on this non-guide first-launch path.
                    // Elsewhere itemAssistant stays null and RemoveItemAssistant does nothing.
                    Init4First();
                }
                // The field is static, so later PrimaryController instances in the same process
                // skip to CheckNeedSignIn. isFirstInTmp4FirstPayGift has already kept this
                // instance's copy.
                isFirstIn = false;
            }
            else
            {
                CheckNeedSignIn(isFirstIn);
            }

            if (GuideConstant.NeedShowGuideThree())
            {
                primaryView.ShowGuideMain4Assistant(commonController);
            }
        }
        else
        {
            ComponentConstant.CreateDialog(commonController, this, i18n.GetString(557), ConfirmDeadline, CancelDeadline);
        }
        UMengConstant.CheckFirstMainView();
        // The first visit is recorded only when none of the three guides is pending.
        if (!GuideConstant.NeedShowGuideTwo() && !GuideConstant.NeedShowGuideThree() && !GuideConstant.NeedShowGuideSimpleMain())
        {
            UMengConstant.CheckFirstVisitMainView();
        }

    }

    public override void Update()
    {
        base.Update();
    }

    private void OnApplicationPause(bool isPause)
    {
        if (isPause)
        {
        }
        else
        {
            // Returning from the background re-runs the day-change check, so the test chance can
            // recover without a restart.
            RefreshLaunchTime();
        }
    }
    private void Init4First()
    {
        itemAssistant = ItemAssistantWidget.Create(null, 0, ItemAssistantWidget.POS_LEFT_BOTTOM, AssistantChatInfoModel.GetChatInfo(AssistantChatInfo.SceneEnum.main.ToString(), AssistantChatInfo.MethodEnum.random.ToString()), false, RemoveItemAssistant);
        // The view keeps this object so MoveOut can slide the assistant out with the panels.
        primaryView.ItemAssistant = itemAssistant.gameObject;
    }

    public void RemoveItemAssistant(GameObject button)
    {
        if (null != itemAssistant)
        {
            itemAssistant.Remove();
        }
    }

    private void RefreshLaunchTime()
    {
        // baseTime is seconds since DateTime.MinValue (Ticks / 10,000,000), the same unit
        // LaunchTime is stored in. day rebuilds the stored moment and compares calendar dates
        // only. A launch at 23:59 followed by one at 00:01 gives day = 1 and resets; two launches
        // on the same date give 0.
        double baseTime = new System.TimeSpan(System.DateTime.Now.Ticks).TotalSeconds;
        int day = (System.DateTime.Now.Date - new System.DateTime(System.DateTime.MinValue.Ticks).AddSeconds(System.Convert.ToDouble(GameSettings.LaunchTime)).Date).Days;

        // Only a later date resets. If the clock moves back, day is negative and nothing changes.
        if (day > 0)
        {
            GameSettings.LaunchTime = baseTime.ToString();
            GameSettings.RecoverTestChance();
        }
        primaryView.InitTestDrive();
    }

    private void ShowAbout(GameObject button)
    {
        AbstractController controller = AboutController.Create();
        PushView(controller);
    }

    private void LicenseExam(GameObject button)
    {
        commonController.DisableView();
        // The view is disabled first and comes back only through the EnableView callback that
        // TaskController receives; the task mark is refreshed through UpdateTaskCount.
        TaskController.Create(this, primaryView.UpdateTaskCount, commonController.EnableView);
    }

    private void TestDirve(GameObject button)
    {
        // A value of 1 means a test drive is available. Any other value offers the test car's gift
        // instead.
        if (GameSettings.HasTestChance == 1)
        {
            // Invoke finds the method by its string name, so renaming TestDirveInvoke or the other
            // *Invoke methods breaks these calls with no compile error.
            Invoke("TestDirveInvoke", 0.1f);
        }
        else
        {
            GiftController.Create(commonController, this, null, GiftInfoModel.GetGiftInfoByCarId(GameSettings.TestCarId), null, 0, primaryView.UpdateBtnGift, null, null, true);
        }
    }

    protected void TestDirveInvoke()
    {
        // The scene changes only if PlayLevelTest returns true. CarView.entry tells the car scene
        // it was opened as a test drive.
        if (LevelInfoModel.PlayLevelTest())
        {
            UMengConstant.CheckFirstTryView();
            CarView.entry = (int)CarView.EntryEnum.test;
            SceneConstant.ReplaceScene(this, (int)SceneEnum.H, SceneConstant.SCENE_CAR);
        }
    }

    private void LoginAward(GameObject button)
    {
        UMengConstant.CheckFirstCheckin();
        // Same sign-in call as Start but with true as the fourth argument and false for first
        // launch. BeforeSign hides the car view, and CheckNeedSignIn shows it again.
        SignInController.CheckShowSignIn(this, BeforeSign, CheckNeedSignIn, true, false);
   }

    private void Charge(GameObject button)
    {
        // Once the first-pay gift is claimed, the button skips the gift and opens the store's
        // diamond tab.
        if( primaryView.FirstPayGift.IsGot)
        {
            //firstpay gift is got, directly goto buy diamond UI
            StoreController.Create(this,(int)StoreView.tabIndex4Store.diamond,commonController );
        }
        else
        {
            UMengConstant.CheckFirstGiftView();
            Vector3? pos = null;
            // A null button means a call from code rather than a tap, and then no position is
            // passed to GiftController.
            if (null != button)
            {
                // Adds the button's and its parent's local positions to get its position one level
                // up.
                pos = primaryView.btnCharge.transform.localPosition + primaryView.btnCharge.transform.parent.transform.localPosition;
            }

           GiftController.Create(commonController, this, null, primaryView.FirstPayGift, null, 0, ChargeConfirm, ChargeCancel, pos, null, false);
           
        } 
    }
    private void ChargeConfirm(GameObject button)
    {
        // Refreshes the gift buttons, then runs the same follow-up as a cancel.
        primaryView.UpdateBtnGift(button);

        ChargeCancel(button);
    }
    private void ChargeCancel(GameObject button)
    {
        // Only the first dismissal in a first-launch instance chains to the rich pack. The flag is
        // cleared first, so this happens once.
        if (isFirstInTmp4FirstPayGift)
        {
            isFirstInTmp4FirstPayGift = false;
            primaryView.CheckNeedShowGiftWhenFirstStart(primaryView.RichPackGift);
        }
    }

    private void GiftSuperPack(GameObject button)
    {
        
        GiftController.Create(commonController, this, null, GiftInfoModel.GetSuperGiftInfo(), null, 0, primaryView.UpdateBtnGift, null,primaryView.btnGiftSuperPack.transform.localPosition + primaryView.btnGiftSuperPack.transform.parent.transform.localPosition, null, true);
    }

    private void GiftItemPack(GameObject button)
    {
        GiftController.Create(commonController, this, null, GiftInfoModel.GetGiftInfoById(GiftInfoData.GIFT_ITEMPACK), null, 0, null, null, primaryView.btnGiftItemPack.transform.localPosition + primaryView.btnGiftItemPack.transform.parent.transform.localPosition, null, true);
    }

    private void GiftRichPack(GameObject button)
    {
        Vector3? pos = null;
        if (null != button)
        {
            // The position is passed only for real taps, as in Charge.
            pos = primaryView.btnGiftRichPack.transform.localPosition + primaryView.btnGiftRichPack.transform.parent.transform.localPosition;
        }
        GiftController.Create(commonController, this, null, primaryView.RichPackGift, null, 0, primaryView.UpdateBtnGift, null, pos, null, false);
    }

    private void GiftBeginnerPack(GameObject button)
    {
        GiftController.Create(commonController, this, null, GiftInfoModel.GetNewerGiftInfo(), null, 0, primaryView.UpdateBtnGift, null, primaryView.btnGiftSuperPack.transform.localPosition + primaryView.btnGiftSuperPack.transform.parent.transform.localPosition, null, true);
    }

    private void GiftAdvancedPack(GameObject button)
    {
        GiftController.Create(commonController, this, null, GiftInfoModel.GetAdvancedGiftInfo(), null, 0, primaryView.UpdateBtnGift, null, primaryView.btnGiftSuperPack.transform.localPosition + primaryView.btnGiftSuperPack.transform.parent.transform.localPosition, null, true);
    }

    private void GiftDriftPack(GameObject button)
    {
        GiftController.Create(commonController, this, null, GiftInfoModel.GetDriftGiftInfo(), null, 0, primaryView.UpdateBtnGift, null, primaryView.btnGiftSuperPack.transform.localPosition + primaryView.btnGiftSuperPack.transform.parent.transform.localPosition, null, true);
    }

    private void Notice(GameObject button)
    {
        UIEventListener.VoidDelegate confirmDelegate = null;
        UIEventListener.VoidDelegate cancelDelegate = null;
        // Only the automatic call gets confirm and cancel handlers. A tapped notice closes without
        // continuing into sign-in.
        if (null == button)
        {
            confirmDelegate = NoticeConfirm;
            cancelDelegate = NoticeCancel;
        }
        ComponentConstant.CreateNotice(commonController, this, GameSettings.NoticeContent, confirmDelegate, cancelDelegate).InitText(519, 522);
    }

    private void Service(GameObject button)
    {
        ServiceController.Create(commonController, this, 0);
    }

    private void Comment(GameObject button)
    {
        PlatformUtil.Comment();
    }

    private void Assistant(GameObject button)
    {
        // The main view slides out first. AssistantInvoke runs 0.2 s later to show the back button
        // and create the upgrade panel; Hide4Assistant, passed as its close callback, slides the
        // view back in.
        primaryView.Show4Assistant(commonController);
        Invoke("AssistantInvoke", 0.2f);
    }
    protected void AssistantInvoke()
    {
        primaryView.titleBar.ShowBtnBack();
        primaryView.ObjAssistantUpgrade = AssistantUpgradeController.Create(primaryView.Hide4Assistant, primaryView.titleBar);

    }

    private void CarSelect(GameObject button)
    {
        Invoke("CarSelectInvoke", 0.1f);
    }
    protected void CarSelectInvoke()
    {
        LevelInfoModel.AppointedLevel = null;
        CarView.entry = (int)CarView.EntryEnum.garage;

        SceneConstant.ReplaceScene(this, (int)SceneEnum.H, SceneConstant.SCENE_CAR);
    }

    //联机模式
    private void Online(GameObject button)
    {
        AudioUtil.PlaySoundEffect(primaryView.soundContinue);
        // The result comes back through callbacks: on success, BattleInfoModel.BattleAble decides
        // whether to leave; on failure, an alert is shown.
        netController.RequestBattleInfo(this, RequestBattleInfoSuccess, RequestBattleInfoFail);
    }

    private void RequestBattleInfoSuccess()
    {
        if (BattleInfoModel.BattleAble)
        {
            // The store view is disabled and the panels slide out before the deferred scene
            // change.
            commonController.DisableStoreView();
            primaryView.MoveOut();
            Invoke("OnlineInvoke", 0.01f);
        }
        else
        {
            ComponentConstant.CreateAlert(commonController, this, i18n.GetString(749), null, null);
        }
    }

    private void RequestBattleInfoFail()
    {
        ComponentConstant.CreateAlert(commonController, this, i18n.GetString(750), null, null);
    }

    protected void OnlineInvoke()
    {
        SceneConstant.ReplaceScene(this, (int)SceneEnum.H, SceneConstant.SCENE_LEVEL_BATTLE);
    }

    //传统模式
    private void Offline(GameObject button)
    {
        // Unlike Online, this disables the whole common view before leaving for the level scene.
        commonController.DisableView();
        primaryView.MoveOut();

        AudioUtil.PlaySoundEffect(primaryView.soundContinue);
        Invoke("OfflineInvoke", 0.01f);
    }

    protected void OfflineInvoke()
    {
        UMengConstant.CheckFirstClickLevel();
        LevelView.entry = 1;
        SceneConstant.ReplaceScene(this, (int)SceneEnum.H, SceneConstant.SCENE_LEVEL);
    }

    private void NoticeConfirm(GameObject button)
    {
        //在场景显示签到
        if (SignInController.CheckShowSignIn(this, BeforeSign, CheckNeedSignIn, false, true)){
        }else
        { 
            primaryView.CheckNeedShowGuideSimpleMain(commonController);
            primaryView.CheckNeedShowGiftWhenFirstStart();
        }
    }
    private void NoticeCancel(GameObject button)
    {
        // Dismissing the notice either way continues the same sign-in and guide chain.
        NoticeConfirm(button);
    }

    public void ConfirmDeadline(GameObject button)
    {
        // Both buttons quit, so this dialog cannot be dismissed without exiting.
        Application.Quit();
    }

    public void CancelDeadline(GameObject button)
    {
        Application.Quit();
    }

    private void BeforeSign(GameObject button)
    {
        commonController.HideCarView();
    }
    //主界面显示完成
    private void CheckNeedSignIn(bool isFirstIn)
    {
        // Used directly and as SignInController's callback. It restores the car view that
        // BeforeSign hid, marks the login-award button while sign-in is pending, and refreshes the
        // title bar only when it is not. The parameter shadows the static field, so the caller's
        // value decides whether the first-start gift check runs.
        commonController.ShowCarView();
        if (SignInController.CheckNeedSignIn())
        {
            primaryView.SetLoginAwardMark(1);
        }
        else
        {
            primaryView.SetLoginAwardMark(0);
            primaryView.UpdateTitleBarData();
        }

        primaryView.CheckNeedShowGuideSimpleMain(commonController);
        if (isFirstIn)
        {
            primaryView.CheckNeedShowGiftWhenFirstStart();
        }
    }

    public float ShowMask4BackgroundView(int initAlpha)
    {
       // The mask's LifeTime is returned to ShowBackgroundView, which receives this method as a
       // callback in Init.
       ItemMaskWidget mask =  ItemMaskWidget.Create(primaryView.panelRoot, initAlpha, null, false);
       return mask.LifeTime;
    }

    public void Init(CommonController controller)
    {
        commonController = controller;
        // Unity's object test is false for both null and destroyed objects, so Create without a
        // live controller skips the background.
        if (commonController)
        {
            commonController.ShowBackgroundView(ShowMask4BackgroundView);
        }
    }

    public override void Back(GameObject button)
    {
        // The exit confirmation appears only when PlatformUtil.ExitExtra returns false.
        if (!PlatformUtil.ExitExtra())
        {
            ComponentConstant.CreateDialog(commonController, this, i18n.GetString(556), ConfirmExit, null);
        }
    }

    private void ConfirmExit(GameObject button)
    {
        Invoke("ConfirmExitInvoke", 0.2f);
    }
    protected void ConfirmExitInvoke()
    {
        Application.Quit();
    }

    public static void Create(CommonController commonController)
    {
        // Needs a prefab at this Resources path whose root carries a PrimaryController.
        Object prefab = Resources.Load("Prefab/View/ViewPrimary");
        GameObject go = (GameObject)Object.Instantiate(prefab);
        go.GetComponent<PrimaryController>().Init(commonController);
    }
    public void OnEnterExchangeCode(GameObject go)
    {
        PlatformUtil.Instance.ShowTextEditor(6);
    }

    private void GenerateCode()
    {
        string codeStr = string.Empty;
        // Lists all 6000 codes that IsRightExchangeCode accepts. For i = 1234, (100 - 12) % 26 =
        // 10 gives 'k' and 34 % 26 = 8 gives 'i', producing ki1234.
        for (int i = 1; i <= 6000; i++)
        {
            char c1 = (char)('a' + (100 - i / 100) % 26);
            char c2 = (char)('a' + i % 100 % 26);
            codeStr = codeStr + string.Format("{0}{1}{2:D4}\n", c1, c2, i);
        }
        Debug.Log(codeStr);
    }

    public void onExchangeCode(string text)
    {
        string textTip = null;

        if (IsRightExchangeCode(text))
        {
            // Grants the exchange gift and sets the flag that makes IsRightExchangeCode refuse
            // every later code.
            textTip = BuyInfoModel.GetItem(GameData.ItemTypeEnum.gift.ToString(), (int)GiftInfoModel.GiftEnum.exchange);
            GameSettings.HasGetExchangePackage = 1;
        }
        else
        {
            textTip = "无效兑换码！";
        }
        ToastWidget.Toast(primaryView.panelRoot, textTip);
    }

    private bool IsRightExchangeCode(string text)
    {
        // Only one redemption is allowed per stored settings.
        if (GameSettings.HasGetExchangePackage == 1)
        {
            return false;
        }

        // The length check must come before indexing text[0] to text[5].
        if (text.Length != 6)
        {
            return false;
        }
        if (text[0] >= 'a' && text[0] <= 'z' && text[1] >= 'a' && text[1] <= 'z'
            && text[2] >= '0' && text[2] <= '9' && text[3] >= '0' && text[3] <= '9'
            && text[4] >= '0' && text[4] <= '9' && text[5] >= '0' && text[5] <= '9')
        {
            // num comes from the four digits. It must be 1 to 6000, and both letters must match
            // GenerateCode's formulas: ki1234 passes, while kj1234 and ki0000 fail.
            int num = int.Parse(text.Substring(2));
            if (num > 0 && num <= 6000
                && (100 - num / 100) % 26 == text[0] - 'a'
                && num % 100 % 26 == text[1] - 'a')
            {
                return true;
            }
        }
        return false;
    }
}
