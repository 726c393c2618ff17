/*
 * View half of the common dialog. It holds the widget references, the text IDs and the delegates
 * set by the controller and the caller, and applies them when Unity calls Start. InitDialog
 * records the opening controller, disables it, stores the caller's delegates as the Additional
 * ones and sets the message. InitAlert does the same, then strips the cancel button. Optional
 * setup can override text IDs, resize labels and add a currency icon with a price. MoveOut plays
 * the scale-out and fade that the controller uses when closing.
 */
using UnityEngine;

public class DialogCommonView : AbstractView 
{
	//保持触发这dialog的controller.
    private CommonController commonController;
    /// <summary>
    /// The controller reads this through ScaleAble to choose between the animated close and the
    /// immediate close.
    /// </summary>
    private bool scaleAble = true;          //正在moving过程中，减少能部分机能.

    //以下逆向传入ID拥有最优先.
    private int titleId = 518;
    private int confirmId = 520;
    private int cancelId = 521;
    
    //---------------------------------------
    public UITexture mask;
    public GameObject panMain;
    public UILabel title;
    public UILabel content;
    public LabelButtonWidget btnConfirm;
    public LabelButtonWidget btnCancel;
	public ImageButtonWidget btnClose;
    public UIAtlas atlasItem;
    public Font font;

    /// <summary>
    /// Bound to the buttons in Start. The controller fills these in its Awake with its own
    /// handlers.
    /// </summary>
    public UIEventListener.VoidDelegate delConfirm;
    public UIEventListener.VoidDelegate delCancel;
    public UIEventListener.VoidDelegate delClose;

    /// <summary>
    /// Caller-supplied callbacks, run by the controller's handlers before closing; null means
    /// nothing extra happens.
    /// </summary>
    public UIEventListener.VoidDelegate delConfirmAdditional;
    public UIEventListener.VoidDelegate delCancelAdditional;
    //---------------------------------------
    
    public void InitDialog(CommonController commonController, string msg, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel)
    {
        this.commonController = commonController;

        content.text = msg;

        if (null != commonController)
        {
            commonController.DisableView();
        }

        // The delConfirm and delCancel parameters go into the Additional fields, not into the
        // same-named fields, which keep the controller's handlers.
        this.delConfirmAdditional = delConfirm;
        this.delCancelAdditional = delCancel;

        // Below normal time scale the scale animation is turned off, so the controller closes the
        // dialog immediately instead of after a delayed Invoke.
        if (Time.timeScale < 1)
        {
            DisableScale();
        }
    }

    public void InitAlert(CommonController commonController, string msg, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel)
    {
        InitDialog(commonController, msg, delConfirm, delCancel);

        // With the cancel button removed, the confirm button is centred horizontally and keeps its
        // y and z.
        btnCancel.Remove();
        Vector3 pos = btnConfirm.transform.localPosition;
        btnConfirm.transform.localPosition = new Vector3(0, pos.y, pos.z);
    }

    public void InitText(int? titleId, int? confirmId, int? cancelId)
    {
        if (titleId.HasValue)
        {
            this.titleId = titleId.Value;
        }
        if (confirmId.HasValue)
        {
            this.confirmId = confirmId.Value;
        }
        if (cancelId.HasValue)
        {
            this.cancelId = cancelId.Value;
        }
    }

    public void InitTextSize(int? titleSize, int? confirmSize, int? cancelSize)
    {
        if (titleSize.HasValue)
        {
            title.fontSize = titleSize.Value;
        }
        if (confirmSize.HasValue)
        {
            btnConfirm.SetLabelSize(confirmSize.Value);
        }
        if (cancelSize.HasValue)
        {
            btnCancel.SetLabelSize(cancelSize.Value);
        }
    }

    public void InitContent(string contentStr)
    {
        content.text = contentStr;
    }

    public void AppendBuyInfo(BuyInfo info)
    {
        Transform tsIcon = null;

        string typeCurrency = info.TypeCurrency;
        //type
        if (!typeCurrency.Equals(GameData.CurrencyTypeEnum.RMB.ToString()))
        {
            UISprite spriteIcon = null;
            if (typeCurrency.Equals(GameData.CurrencyTypeEnum.COI.ToString()))
            {
                spriteIcon = NGUITools.AddSprite(panMain, atlasItem, GameData.ItemImgEnum.item_coin.ToString());
            }
            else if (typeCurrency.Equals(GameData.CurrencyTypeEnum.DIA.ToString()))
            {
                spriteIcon = NGUITools.AddSprite(panMain, atlasItem, GameData.ItemImgEnum.item_diamond.ToString());
            }

            if (null != spriteIcon)
            {
                spriteIcon.width = 50;
                spriteIcon.height = 50;
                // Depths are set relative to the mask so the icon and price draw above it: +9 for
                // the sprite, +11 for the labels.
                spriteIcon.depth = mask.depth + 9;

                tsIcon = spriteIcon.transform;
            }
        }
        else
        {
            UILabel labelRMB = NGUITools.AddWidget<UILabel>(panMain);
            labelRMB.trueTypeFont = font;
            labelRMB.fontSize = 20;
            labelRMB.fontStyle = FontStyle.Italic;
            labelRMB.text = i18n.GetString(568);
            labelRMB.overflowMethod = UILabel.Overflow.ResizeFreely;
            labelRMB.depth = mask.depth + 11;

            tsIcon = labelRMB.transform;
        }

        if (null != tsIcon)
        {
            // The icon sits at x = -20, and the price, pivoted on its left edge at x = 0, starts
            // just to its right. The result is one line such as [icon] 100.
            tsIcon.localPosition = new Vector3(-20, -41, 0);

            //price
            UILabel labelPrice = NGUITools.AddWidget<UILabel>(panMain);
            labelPrice.trueTypeFont = font;
            labelPrice.fontSize = 20;
            labelPrice.fontStyle = FontStyle.Italic;
            // String concatenation formats the float, e.g. 12.5 becomes "12.5".
            labelPrice.text = info.Currency + "";
            labelPrice.overflowMethod = UILabel.Overflow.ResizeFreely;
            labelPrice.pivot = UIWidget.Pivot.Left;
            labelPrice.depth = mask.depth + 11;
            labelPrice.transform.localPosition = new Vector3(0, -42, 0);
        }
    }

    public void DisableScale()
    {
        // Clears both flags: the SwitchScaleWidget's own flag and the one the controller reads
        // through ScaleAble.
        panMain.GetComponent<SwitchScaleWidget>().scaleAble = false;
        scaleAble = false;
    }

    // Use this for initialization
    void Start()
    {
        // Runs after Awake, after the Create helper's InitDialog and after any chained setup done
        // in the same frame, so it picks up the final text IDs and delegates.
        title.text = i18n.GetString(titleId);
        btnConfirm.SetLabel(confirmId);
        btnCancel.SetLabel(cancelId);

        btnConfirm.SetDelegate(delConfirm);
        btnCancel.SetDelegate(delCancel);
        btnClose.SetDelegate(delClose);
    }

    public void MoveOut()
    {
        panMain.GetComponent<SwitchScaleWidget>().Out();

        // A new TweenAlpha is added on each call. Its 0.2 s duration matches the controller's
        // Invoke delay before removal.
        TweenAlpha tweenAlpha = gameObject.AddComponent<TweenAlpha>();
        tweenAlpha.from = 1f;
        tweenAlpha.to = 0f;
        tweenAlpha.duration = 0.2f;
        tweenAlpha.method = UITweener.Method.EaseOut;
    }

    public CommonController CommonController
    {
        get
        {
            return commonController;
        }
    }

    public bool ScaleAble
    {
        get
        {
            return scaleAble;
        }
    }
}
