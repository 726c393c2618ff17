/*
 * Holds the main menu's widgets and presentation state and applies what PrimaryController decides.
 * PrimaryController.Awake calls Init, which sets labels, gift button visibility, the title bar,
 * and the task and sign-in marks, and fills the del* fields. Start then binds those delegates, so
 * they must be filled before it runs. The view also runs the once-per-second test-drive countdown
 * and slides its panels in and out for the assistant and scene changes. It opens guides against
 * the stored CommonController and moves RotateWithMouse's clip edge on enable and disable.
 */
using System.Collections.Generic;
using UnityEngine;

public class PrimaryView : AbstractView
{
    /// <summary>
    /// Set only by Show4Assistant and the guide methods. Hide4Assistant, EnableView and
    /// ShowStoreDiamond use whichever value was stored last.
    /// </summary>
    private CommonController commonController;

    public GameObject panelRoot;
    //标题条
    public TitleBarInfoWidget titleBar;

    //主主区
    public GameObject panMain;
    
    //检测
    public LabelButtonWidget btnLicenseExam;
    //订单试驾
    public MarkButtonWidget btnTestDirve;
    //签到
    public LabelButtonWidget btnLoginAward;
    //充值
    public ImageButtonWidget btnCharge;
    //超值礼包
    public ImageButtonWidget btnGiftSuperPack;
    public ImageButtonWidget btnGiftRichPack;
   //物品礼包
   public ImageButtonWidget btnGiftItemPack;

   //新手礼包
   public ImageButtonWidget btnGiftBeginer;

   //进阶礼包
   public ImageButtonWidget btnGiftAdvanced;

   //漂移进阶礼包
   public ImageButtonWidget btnGiftDrift;

   public ImageButtonWidget btnHome;

    //辅区
    public GameObject panFoot;
    //公告
    public LabelButtonWidget btnNotice;
    //客服
    public LabelButtonWidget btnService;
    //五星
    public LabelButtonWidget btnComment;
    //帮助小助手
    public LabelButtonWidget btnAssistant;
    //选择车
    public LabelButtonWidget btnCarSelect;
    //联机模式
    public LabelButtonWidget btnOnline;
    //传统模式
    public LabelButtonWidget btnOffline;
    //兑换码
    public LabelButtonWidget btnExchange;
    //更多游戏
    public LabelButtonWidget btnMoreGame;

    
    /// <summary>
    /// The panels that MoveIn and MoveOut slide together.
    /// </summary>
    public List<SwitchWidget> switchList;
    public AudioClip soundContinue;
    public ScrollingController scrollingView;
    /// <summary>
    /// Used in OnEnable to project scrollingView into screen space.
    /// </summary>
    public Camera myCamera;

    //游戏中的 第一次extra
    private GiftInfo firstPayGift = GiftInfoModel.GetFirstPayGiftInfo();
    private GiftInfo beginerGift = GiftInfoModel.GetNewerGiftInfo();
    private GiftInfo advancedGift = GiftInfoModel.GetAdvancedGiftInfo();
    private GiftInfo driftGift = GiftInfoModel.GetDriftGiftInfo();
    private GiftInfo richPackGift = GiftInfoModel.GetRichPackGiftInfo();


    //试驾礼物倒计时
    private int giftCountDownTime = 7200;

    //是否为第一次打开View 游戏中的    第一次？
    private bool isFirstIn = true;

    private GameObject objAssistantUpgrade;
    private GameObject itemAssistant;

    /// <summary>
    /// Filled once in Init with the starting local positions of the charge, super, rich and item
    /// buttons, in that order.
    /// </summary>
    private List<Vector3> posBtnGiftList;

    #region 按钮响应方法
    /// <summary>
    /// PrimaryController.Awake assigns these only when not past the deadline; otherwise they stay
    /// null and Start binds them as null.
    /// </summary>
    public UIEventListener.VoidDelegate delLicenseExam;
    public UIEventListener.VoidDelegate delTestDirve;
    public UIEventListener.VoidDelegate delLoginAward;
    public UIEventListener.VoidDelegate delCharge;
    public UIEventListener.VoidDelegate delGiftSuperPack;    
    public UIEventListener.VoidDelegate delGiftItemPack;
    public UIEventListener.VoidDelegate delGiftRichPack;
    public UIEventListener.VoidDelegate delGiftBeginerPack;
    public UIEventListener.VoidDelegate delGiftIAdvancedPack;
    public UIEventListener.VoidDelegate delGiftDriftPack;
    public UIEventListener.VoidDelegate delExchange;
    public UIEventListener.VoidDelegate delNotice;
    public UIEventListener.VoidDelegate delService;
    public UIEventListener.VoidDelegate delComment;
    public UIEventListener.VoidDelegate delAssistant;
    public UIEventListener.VoidDelegate delCarSelect;
    public UIEventListener.VoidDelegate delOnline;
    public UIEventListener.VoidDelegate delOffline;
    #endregion

    private void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {
        btnLicenseExam.SetDelegate(delLicenseExam);
        btnTestDirve.SetDelegate(delTestDirve);
        btnLoginAward.SetDelegate(delLoginAward);
        btnCharge.SetDelegate(delCharge);
        btnGiftSuperPack.SetDelegate(delGiftSuperPack);
        btnGiftRichPack.SetDelegate(delGiftRichPack);
        btnGiftItemPack.SetDelegate(delGiftItemPack);
        btnGiftBeginer.SetDelegate(delGiftBeginerPack);
        btnGiftAdvanced.SetDelegate(delGiftIAdvancedPack);
        btnGiftDrift.SetDelegate(delGiftDriftPack);
        btnNotice.SetDelegate(delNotice);
        btnExchange.SetDelegate(delExchange);
        btnService.SetDelegate(delService);
        // The comment button is removed instead of bound, so delComment is not used here.
        btnComment.Remove();
        btnAssistant.SetDelegate(delAssistant);
        btnCarSelect.SetDelegate(delCarSelect);
        btnOnline.SetDelegate(delOnline);
        btnOffline.SetDelegate(delOffline);
        if (PlatformUtil.NeedShowMoreGames())
        {
            btnMoreGame.SetDelegate(ShowMoreGame);
        }
        else
        {
            btnMoreGame.gameObject.SetActive(false);
        }
        btnHome.SetDelegate(ShowStoreDiamond);

        isFirstIn = false;
    }

    void ShowStoreDiamond(GameObject button)
    {
        // Reuses an open store, found by the ViewStore tag, by switching it to the diamond tab
        // instead of creating a second one.
        GameObject storeView = GameObject.FindGameObjectWithTag("ViewStore");
        if (null == storeView)
        {
            StoreController.Create(gameObject.GetComponent<PrimaryController>(), (int)StoreView.tabIndex4Store.diamond, commonController);
        }
        else
        {
            storeView.GetComponent<StoreView>().SetSelected((int)StoreView.tabIndex4Store.diamond);
        }
    }

    public void UpdateTitleBarData()
    {
        titleBar.UpdateData();
    }

    public void SetLoginAwardMark(int count)
    {
        btnLoginAward.SetMarkValue(count, new Vector3(-20f, 15f), 1);
    }
    public void Init(AbstractController controller, CommonController commonController)
    {
        // The null check keeps the positions from the first Init if Init runs again.
        if (posBtnGiftList == null)
        {
            posBtnGiftList = new System.Collections.Generic.List<Vector3>();
            posBtnGiftList.Add(btnCharge.transform.localPosition);
            posBtnGiftList.Add(btnGiftSuperPack.transform.localPosition);
            posBtnGiftList.Add(btnGiftRichPack.transform.localPosition);
            posBtnGiftList.Add(btnGiftItemPack.transform.localPosition);
        }

        btnLicenseExam.SetLabel(371);
        btnLoginAward.SetLabel(376);
        UpdateBtnGift(null);
        // With no notice content the button is hidden, but its label is still set.
        if (string.IsNullOrEmpty(GameSettings.NoticeContent))
        {
            btnNotice.Hide();
        }
        btnNotice.SetLabel(519);
        if (PlatformUtil.IsUCChannel())
        {
            btnService.Hide();
        }
        btnService.SetLabel(381);
        btnAssistant.SetLabel(383);
        btnCarSelect.SetLabel(384);
        btnOnline.SetLabel(386);
        btnOnline.SetSuperscriptLabel(387);
        btnOffline.SetLabel(385);
        btnOffline.SetSuperscriptLabel(388);

        titleBar.SetNeededController(controller, commonController);
        UpdateTaskCount();
        SetLoginAwardMark(0);
    }

    void ShowMoreGame(GameObject go)
    {
        PlatformUtil.ShowMoreGames();
    }

    public void InitTestDrive()
    {
        if (CarInfoModel.NeedShowTestCar())
        {
            btnTestDirve.SetIcon(GameData.ItemImgEnum.item_CAR_.ToString() + CarInfoModel.GetCarInfo(GameSettings.TestCarId).Alias);

            if (GameSettings.HasTestChance == 1)
            {                
                btnTestDirve.SetLabel(372);
                btnTestDirve.SetLabelSub(373);
                btnTestDirve.SetMarkValue(1);
            }
            else
            {
                // TestDriveGiftTime uses the same MinValue-based seconds. A gift received 1800 s
                // ago leaves 7200 - 1800 = 5400 s. No time left, or a negative elapsed time from a
                // clock set back, hides the button.
                double lastReceiveTime = System.Convert.ToDouble(GameSettings.TestDriveGiftTime);
                double currentTime = new System.TimeSpan(System.DateTime.Now.Ticks).TotalSeconds;
                giftCountDownTime = 7200 - (int)(currentTime - lastReceiveTime);
                if (giftCountDownTime <= 0 || (currentTime - lastReceiveTime) < 0)
                {
                    btnTestDirve.Hide();
                }
                else
                {
                    btnTestDirve.SetLabel(374);
                    btnTestDirve.SetLabelSub(string.Format(i18n.GetString(375), Utils.ConvertTime2String4HMS(giftCountDownTime, "{0}:{1}:{2}")));
                    btnTestDirve.SetMarkValue(1);

                    // The guard stops a second repeating timer from starting when InitTestDrive
                    // runs again on resume.
                    if (!IsInvoking("CountDownGiftTime"))
                    {
                        InvokeRepeating("CountDownGiftTime", 0f, 1f);
                    }
                }
            }
        }
        else
        {
            btnTestDirve.Hide();
        }


    }
    protected void CountDownGiftTime()
    {
        // The repeating call is not cancelled here. Once the count reaches 0, each tick hides the
        // button again.
        if (giftCountDownTime <= 0)
        {
            btnTestDirve.Hide();
        }
        else
        {
            btnTestDirve.SetLabelSub(string.Format(i18n.GetString(375), Utils.ConvertTime2String4HMS(giftCountDownTime, "{0}:{1}:{2}")));
            // The decrement comes after display, so the first tick shows the full remaining time.
            giftCountDownTime--;
        }
    }
    public  void  UpdateBtnGift(GameObject button)
    {
        // Claimed rich-pack and first-pay gifts hide their buttons. btnTestDirve is hidden on
        // every call, including the one from Init.
        if (RichPackGift.IsGot)
        {
            btnGiftRichPack.Hide();
        }

        if (firstPayGift.IsGot)
        {
            btnCharge.Hide();
        }

         btnTestDirve.Hide();
    }
    public void UpdateTaskCount()
    {
        // The mark shows the number of tasks waiting to be collected.
        btnLicenseExam.SetMarkValue(TaskInfoModel.GetCountWaitToGet(), new Vector3(-20f, 15, 0), 1);
    }

    #region 切换View
    public void Show4Assistant(CommonController commonController)
    {
        this.commonController = commonController;
        commonController.HideCarView();
        MoveOut();
    }

    public void Hide4Assistant()
    {
        commonController.ShowCarView();
        titleBar.HideBtnBack();
        MoveIn();
    }

    public void ShowGuideMain4Feature(CommonController commonController)
    {
        this.commonController = commonController;
        commonController.DisableView();
        
        // This guide attaches to panelRoot's parent; the other two guides attach to panelRoot
        // itself.
        MainGuide.Create(panelRoot.transform.parent.gameObject, 1, this);
    }

    public void ShowGuideMain4Assistant(CommonController commonController)
    {
        this.commonController = commonController;
        commonController.DisableView();
        MainGuide4Assistant.Create(panelRoot, 1, this);
    }

    public void CheckNeedShowGuideSimpleMain(CommonController commonController)
    {
        // The controller is stored and disabled only when the simple guide is actually pending.
        if (GuideConstant.NeedShowGuideSimpleMain())
        {
            this.commonController = commonController;
            commonController.DisableView();
            SimpleMainGuide.Create(panelRoot, 1, this);
        }
    }

    public void CheckNeedShowGiftWhenFirstStart(GiftInfo giftInfo = null)
    {
    }

    public void EnableView()
    {
        commonController.EnableView();
    }
    public void MoveIn()
    {
        foreach (SwitchWidget switchObj in switchList)
        {
            switchObj.In();
        }
    }
    public void MoveOut()
    {
        foreach (SwitchWidget switchObj in switchList)
        {
            switchObj.Out();
        }

        // The assistant widget, when present, slides out with the panels. MoveIn does not bring it
        // back.
        if (null != itemAssistant)
        {
            itemAssistant.GetComponent<SwitchWidget>().Out();
        }
    }

    public GameObject ObjAssistantUpgrade
    {
        get
        {
            return objAssistantUpgrade;
        }
        set
        {
            objAssistantUpgrade = value;
        }
    }

    public GameObject ItemAssistant
    {
        get
        {
            return itemAssistant;
        }

        set
        {
            itemAssistant = value;
        }
    }
    #endregion
    public GiftInfo FirstPayGift
    {
        get
        {
            return firstPayGift;
        }
    }

    public GiftInfo RichPackGift
    {
        get
        {
            return richPackGift;
        }
    }

    public void OnEnable()
    {
        // Projects scrollingView's world position to the screen and sets RotateWithMouse's clip
        // edge 30 px to its left while the view is active. OnDisable moves the edge to the full
        // screen width.
        Vector3 pos = myCamera.WorldToScreenPoint(scrollingView.transform.position);
        Debug.Log("OnEnable:" + pos + ", " + Screen.width);
        RotateWithMouse.SetClipRagionX(pos.x - 30);
    }

    public void OnDisable()
    {
        Debug.Log("OnDisable");
        RotateWithMouse.SetClipRagionX(Screen.width);
    }
}
