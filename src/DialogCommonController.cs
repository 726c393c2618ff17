/*
 * Controller for a common confirm/cancel dialog. It wires the view's button delegates to its own
 * handlers and offers chainable setup methods that forward to DialogCommonView. Every button
 * handler re-enables the view that opened the dialog, runs the caller's extra delegate if there is
 * one, and re-enables the store and level views. It then removes the dialog, either after the 0.2
 * s fade-out or at once.
 */
using UnityEngine;

public class DialogCommonController : AbstractController
{
    private DialogCommonView dialogCommonView;

    void Awake()
    {
        dialogCommonView = GetComponent<DialogCommonView>();
        dialogCommonView.delConfirm = new UIEventListener.VoidDelegate(Confirm);
        dialogCommonView.delCancel = new UIEventListener.VoidDelegate(Cancel);
        // The close button defaults to Cancel; ReverseDelClose can point it elsewhere.
        dialogCommonView.delClose = new UIEventListener.VoidDelegate(Cancel);
        
        DisableStoreView();		//控制store和level选择界面的Acion button不能按而已，本身控制main已经禁止
        DisableLevelView();
    }

    // Use this for initialization
    void Start()
    {
    }

    /// <summary>
    /// For the close button to follow this change, call it before the view's Start binds delClose.
    /// Back reads delClose at call time, so Back follows the change either way.
    /// </summary>
    public DialogCommonController ReverseDelClose(bool isJustClose)
    {
        if (isJustClose)
        {
            dialogCommonView.delClose = new UIEventListener.VoidDelegate(CloseWithoutDoAnything);
        }
        else
        {
            dialogCommonView.delClose = new UIEventListener.VoidDelegate(Confirm);
        }
        return this;
    }

    public DialogCommonController InitText(int? titleId = null, int? btnTextId4Confirm = null, int? cancelId = null)
    {
        dialogCommonView.InitText(titleId, btnTextId4Confirm, cancelId);
        return this;
    }

    public DialogCommonController InitTextSize(int? titleSize, int? confirmSize, int? cancelSize)
    {
        dialogCommonView.InitTextSize(titleSize, confirmSize, cancelSize);
        return this;
    }

    public DialogCommonController InitContent(string contentStr)
    {
        dialogCommonView.InitContent(contentStr);
        return this;
    }

    public DialogCommonController AppendBuyInfo(BuyInfo info)
    {
        // A null purchase or one with zero Currency adds nothing; only a positive Currency draws a
        // price line.
        if (null != info && info.Currency > (float)0)
        {
            dialogCommonView.AppendBuyInfo(info);
        }
        return this;
    }

    public DialogCommonController DisableScale()
    {
        dialogCommonView.DisableScale();
        return this;
    }

    private void Confirm(GameObject button)
    {
        if (null != dialogCommonView.CommonController)
        {
            dialogCommonView.CommonController.EnableView();
        }
        
        // The caller's extra delegate runs after EnableView, so it sees the opening view already
        // enabled.
        if (null != dialogCommonView.delConfirmAdditional)
        {
            dialogCommonView.delConfirmAdditional(button);
        }

        EnableStoreView();
        EnableLevelView();
        Close();
    }

    private void Cancel(GameObject button)
    {
        if (null != dialogCommonView.CommonController)
        {
            dialogCommonView.CommonController.EnableView();
        }

        if (null != dialogCommonView.delCancelAdditional)
        {
            dialogCommonView.delCancelAdditional(button);
        }

        EnableStoreView();
        EnableLevelView();
        Close();
    }

    private void CloseWithoutDoAnything(GameObject button)
    {
        if (null != dialogCommonView.CommonController)
        {
            dialogCommonView.CommonController.EnableView();
        }

        EnableStoreView();
        EnableLevelView();
        Close();
    }

    private void Close()
    {
        // With scaling off (time scale below 1, or DisableScale called), the dialog is removed at
        // once. Invoke follows Time.timeScale, so a delayed call would stall while the game is
        // paused.
        if (dialogCommonView.ScaleAble)
        {
            dialogCommonView.MoveOut();
            Invoke("CloseInvoke", 0.2f);
        }
        else
        {
            CloseInvoke();
        }
    }

    protected void CloseInvoke()
    {
        Remove();
    }

    /// <summary>
    /// Back does whatever delClose currently points to: Cancel by default, or Confirm /
    /// CloseWithoutDoAnything after ReverseDelClose.
    /// </summary>
    public override void Back(GameObject button)
    {
        dialogCommonView.delClose(button);
    }

}
