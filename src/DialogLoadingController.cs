/*
 * Controls a loading panel. On Start it disables the store, level and car views. It closes on Back
 * or a mask click only when the view allows it, and it can also close itself after a set time and
 * then notify a callback.
 */
using UnityEngine;

public class DialogLoadingController : AbstractController {

    private DialogLoadingView dialogLoadingView;

    private UIEventListener.VoidDelegate delAutoConfirm;
    private float autoCloseTime;
    private float dialogShowTime;
	
	void Awake () {
        dialogLoadingView = GetComponent<DialogLoadingView>();
        dialogLoadingView.delClose = new UIEventListener.VoidDelegate(Cancel);
	}

	// Use this for initialization
	void Start () {
        DisableStoreView();		//控制store和level选择界面的Acion button不能按而已，本身控制main已经禁止
        DisableLevelView();
        DisableCarView();
	}

    void LateUpdate()
    {
        // Counts down by RealTime.deltaTime, so the countdown keeps running when the time scale is
        // lowered. Once autoCloseTime drops below zero AutoConfirm runs; the value is then no
        // longer positive, so it fires only once. E.g. a setting of 10 fires once after about ten
        // seconds.
        if (null != delAutoConfirm && autoCloseTime > 0)
        {
            autoCloseTime -= RealTime.deltaTime;
            if (autoCloseTime < 0)
            {
                AutoConfirm();
            }
        }
    }

    private void Cancel(GameObject button)
    {
        if (dialogLoadingView.CloseAble)
        {
            Close();
        }
        else
        {
            // A panel that is not closable ignores Back and mask clicks and only logs.
            Debug.Log("back");
        }
    }

    public void Close()
    {
        if (null != dialogLoadingView.CommonController)
        {
            dialogLoadingView.CommonController.EnableView();
        }

        EnableStoreView();
        EnableLevelView();

        if (dialogLoadingView.ScaleAble)
        {
            dialogLoadingView.MoveOut();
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

    public override void Back(GameObject button)
    {
        dialogLoadingView.delClose(button);
    }

    public void SetAutoClose(int autoCloseTime, UIEventListener.VoidDelegate callback)
    {
        if (autoCloseTime > 0 && null != callback)
        {
            this.delAutoConfirm = callback;
            this.autoCloseTime = autoCloseTime;
        }
    }

    protected void AutoConfirm()
    {
        // Close runs first, so the callback, given null as its button, is called after the panel
        // has already begun closing.
        Close();
        delAutoConfirm(null);
    }
}
