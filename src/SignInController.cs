/*
 * Runs the daily sign-in popup. Static checks compare the stored last sign-in time with the
 * current clock to decide whether a sign-in is due. Create instantiates the view, initializes the
 * controller and pushes it onto the calling controller. When the player signs in, the award for
 * the current day slot is granted, a toast is shown, the new time and counters are written to
 * GameSettings, and the view closes after the toast's delay. Closing, whether by sign-in or by
 * Back, runs the after-sign callback, starts MoveOut and removes the controller 0.2 seconds later.
 */
using UnityEngine;

public class SignInController : AbstractController
{
    private SignInView signInView;

    /// <summary>
    /// Seconds since DateTime.MinValue at the moment of the check. It is saved as a string so the
    /// static checks can rebuild the date with AddSeconds.
    /// </summary>
    private double signInTime;
    /// <summary>
    /// Day slot in the 7-day cycle, 0 to 6, used as the index into DailyInfoData.datas to pick the
    /// award.
    /// </summary>
    private int signInCount;
    /// <summary>
    /// Consecutive-day streak; it is reset to 1 after a gap of two or more calendar days.
    /// </summary>
    private int signInCountContinue;

    private bool isNeedSignIn;
    private bool isSignIned;
    private bool isFirstIn;

    private ItemSignInWidget itemSign;

    private Constant.VoidBoolDelegate delAfterSign;

    /// <summary>
    /// Intial view.
    /// </summary>
    void Awake()
    {
        // For an active prefab, Awake runs during Instantiate, so the view and its delegates are
        // wired before Create calls Init.
        signInView = gameObject.GetComponent<SignInView>();
        signInView.delSignIn = SignIn;
        signInView.delClose = Back;
    }

    public void SignIn(GameObject button)
    {
        signInView.UnableBtnSignIn();

        if (null != itemSign)
        {
            itemSign.SetStateGetted();
        }

        // The award comes from the slot chosen by CheckShowSignIn. For example, a stored count of
        // 6 advances to 7, wraps to 0, and grants the first slot's award again.
        DailyInfo dailyInfo = DailyInfoData.datas[signInCount];
        string typeAward = dailyInfo.AwardType;
        int countAward = dailyInfo.AwardCount;


        string msgAward = null;
        // Award types are matched by enum name. A type that matches no branch grants nothing and
        // leaves msgAward null, so no toast appears and the close delay stays at 0.5 seconds.
        if (typeAward.Equals(GameData.ItemTypeEnum.coin.ToString()))
        {
            GameSettings.AddCountCoin(countAward);
            UMengConstant.Bonus("T_ITEM_COIN", countAward, 1, 1);

            msgAward = i18n.GetString(5);
        }
        else if (typeAward.Equals(GameData.ItemTypeEnum.magnet.ToString()))
        {
            GameSettings.AddCountMagnet(countAward);
            UMengConstant.Bonus("T_ITEM_MAGNET", countAward, 500, 1);

            msgAward = i18n.GetString(10);
        }
        else if (typeAward.Equals(GameData.ItemTypeEnum.diamond.ToString()))
        {
            GameSettings.AddCountDiamond(countAward);
            UMengConstant.Bonus("T_ITEM_DIAMOND", countAward, 1000, 1);

            msgAward = i18n.GetString(6);
        }
        else if (typeAward.Equals(GameData.ItemTypeEnum.n2o.ToString()))
        {
            GameSettings.AddCountN2O(countAward);
            UMengConstant.Bonus("T_ITEM_N2O", countAward, 500, 1);

            msgAward = i18n.GetString(8);
        }
        else if (typeAward.Equals(GameData.ItemTypeEnum.dash.ToString()))
        {
            GameSettings.AddCountDash(countAward);
            UMengConstant.Bonus("T_ITEM_DASH", countAward, 1000, 1);

            msgAward = i18n.GetString(9);
        }
        else if (typeAward.Equals(GameData.ItemTypeEnum.car.ToString()))
        {
            // For car awards, AwardCount holds the car id passed to CarInfoModel.GetCarInfo rather
            // than a quantity.
            GameSettings.UnlockCar(CarInfoModel.GetCarInfo(dailyInfo.AwardCount));

            msgAward = "获得 " + i18n.GetString(dailyInfo.AwardDescId);
        }

        float delay = 0.5f;
        if (null != msgAward)
        {
            if (typeAward.Equals(GameData.ItemTypeEnum.car.ToString()))
            {
                // Toast returns a float, and that value becomes the delay before Close runs.
                delay = ToastWidget.Toast(msgAward);
            }
            else
            {
                delay = ToastWidget.Toast(string.Format(i18n.GetString(562), msgAward, countAward));
            }
        }
        
        isSignIned = true;

        // State is persisted here, after the award. The clamp to 999 below therefore affects only
        // the reported event value, not the stored streak.
        GameSettings.SignInDataTime = signInTime.ToString();
        GameSettings.CountSignIn = signInCount;
        GameSettings.CountSigninContinue = signInCountContinue; 

        if (signInCountContinue > 999)
        {
            signInCountContinue = 999;
        }
        UMengConstant.OnEvent("CheckIn", string.Format("{0}", signInCountContinue));

        // Invoke looks the method up by name, so Close must keep that name.
        Invoke("Close", delay);
    }

    protected void Close()
    {
        if (null != delAfterSign)
        {
            // Runs on every close, including Back without signing in; isFirstIn is handed back to
            // the caller unchanged.
            delAfterSign(isFirstIn);
        }
        if (null != signInView.delAfterClose)
        {
            signInView.delAfterClose();
        }
        signInView.MoveOut();

        // Remove is deferred by 0.2 seconds after MoveOut is started.
        Invoke("CloseInvoke", 0.2f);
    }

    protected void CloseInvoke()
    {
        Remove();
    }

    public void Init(UIEventListener.VoidDelegate delBeforeSign, Constant.VoidBoolDelegate delAfterSign, double signInTime, int signInCount, int signInCountContinue, bool isNeedSignIn, bool isFirstIn)
    {
        if (null != delBeforeSign)
        {
            // Called before any state is stored, with a null button argument.
            delBeforeSign(null);
        }

        this.delAfterSign = delAfterSign;

        this.signInTime = signInTime;
        this.signInCount = signInCount;
        this.signInCountContinue = signInCountContinue;

        this.isNeedSignIn = isNeedSignIn;
        this.isFirstIn = isFirstIn;

        // isNeedSignIn is passed to the view along with the slot. The returned widget is the one
        // SignIn later marks as collected.
        itemSign = signInView.ShowItemSignIn(signInCount, this.isNeedSignIn);
    }

    public override void Back(GameObject button)
    {
        Close();
    }

    public bool IsSignIned
    {
        get
        {
            return isSignIned;
        }
    }

    public static void Create(AbstractController controller, UIEventListener.VoidDelegate delBeforeSign, Constant.VoidBoolDelegate delAfterSign, double signInTime, int signInCount, int signInCountContinue, bool isNeedSignIn, bool isFirstIn)
    {
        // The prefab is placed as a sibling of the PanelRoot object and copies its local position,
        // scale and rotation.
        GameObject viewSignIn = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewSignIn"));
        GameObject root = GameObject.FindGameObjectWithTag("PanelRoot");
        viewSignIn.transform.parent = root.transform.parent;
        viewSignIn.transform.localPosition = root.transform.localPosition;
        viewSignIn.transform.localScale = root.transform.localScale;
        viewSignIn.transform.localEulerAngles = root.transform.localEulerAngles;
        viewSignIn.GetComponent<SignInController>().Init(delBeforeSign, delAfterSign, signInTime, signInCount, signInCountContinue, isNeedSignIn, isFirstIn);

        controller.PushView(viewSignIn.GetComponent<SignInController>());
    }

    public static bool CheckShowSignIn(AbstractController controller, UIEventListener.VoidDelegate delBeforeSign, Constant.VoidBoolDelegate delAfterSign, bool isActive, bool isFirstIn)
    {
        bool needSignIn = false;


        int signInCount = 0;
        int signInCountContinue = 0;

        System.DateTime now = System.DateTime.Now;
        // Ticks are counted from DateTime.MinValue, so this is seconds since year 1. It matches
        // the seconds that AddSeconds decodes below.
        double nowTime = new System.TimeSpan(now.Ticks).TotalSeconds;

        double signInTime = System.Convert.ToDouble(GameSettings.SignInDataTime);
        System.DateTime signInDatetime = new System.DateTime(System.DateTime.MinValue.Ticks).AddSeconds(signInTime);

        // Whole days since MinValue change exactly at midnight, so this counts calendar-day
        // boundaries crossed, not 24-hour periods. For example, 23:50 followed by 00:10 the next
        // day gives 1.
        int diffDay = (now - System.DateTime.MinValue).Days - (signInDatetime - System.DateTime.MinValue).Days;
        signInCount = GameSettings.CountSignIn;

        if (diffDay < 1)
        {
            needSignIn = false;
        }
        else if (diffDay < 2)
        {
            // Time-of-day difference in minutes; a next-day visit within 5 minutes of the stored
            // time of day is not treated as due. For 23:50 then 00:10: 10 - 1430 = -1420, whose
            // absolute value 1420 is at least 5, so a sign-in is due.
            int diffMimute = (now - System.DateTime.MinValue).Minutes - (signInDatetime - System.DateTime.MinValue).Minutes;
            int diffHour = (now - System.DateTime.MinValue).Hours - (signInDatetime - System.DateTime.MinValue).Hours;
            if (Mathf.Abs(diffMimute + diffHour * 60) < 5)
            {
                needSignIn = false;
            }
            else
            {
                needSignIn = true;

                // The slot advances and wraps after the seventh day: a stored 6 becomes 7 and then
                // 0.
                signInCount = GameSettings.CountSignIn + 1;
                signInCountContinue = GameSettings.CountSigninContinue + 1;
                if (signInCount >= 7)
                {
                    signInCount = 0;
                }
            }
        }
        else
        {
            // Two or more calendar days have passed, so the cycle restarts at slot 0 and the
            // streak at 1.
            needSignIn = true;

            signInCount = 0;
            signInCountContinue = 1;
        }

        // isActive shows the view even when nothing is due. In that case it opens with the stored
        // slot, a streak of 0 and isNeedSignIn false.
        if(needSignIn || isActive)
        {
            Create(controller, delBeforeSign, delAfterSign, nowTime, signInCount, signInCountContinue, needSignIn, isFirstIn);
        }

        return needSignIn;
    }

    /// <summary>
    /// Applies the same day rules as CheckShowSignIn but only reports whether a sign-in is due,
    /// without computing counters or creating the view.
    /// </summary>
    public static bool CheckNeedSignIn()
    {
        bool needSignIn = false;

        System.DateTime now = System.DateTime.Now;

        double signInTime = System.Convert.ToDouble(GameSettings.SignInDataTime);
        System.DateTime signInDatetime = new System.DateTime(System.DateTime.MinValue.Ticks).AddSeconds(signInTime);

        int diffDay = (now - System.DateTime.MinValue).Days - (signInDatetime - System.DateTime.MinValue).Days;

        if (diffDay < 1)
        {
            needSignIn = false;
        }
        else if (diffDay < 2)
        {
            int diffMimute = (now - System.DateTime.MinValue).Minutes - (signInDatetime - System.DateTime.MinValue).Minutes;
            int diffHour = (now - System.DateTime.MinValue).Hours - (signInDatetime - System.DateTime.MinValue).Hours;
            if (Mathf.Abs(diffMimute + diffHour * 60) < 5)
            {
                needSignIn = false;
            }
            else
            {
                needSignIn = true;
            }
        }
        else
        {
            needSignIn = true;
        }

        return needSignIn;
    }
}
