/*
 * Static factory helpers that load dialog and loading prefabs from Resources and place each one
 * beside an anchor panel. They initialise the new dialog's view, optionally push its controller
 * onto the calling controller, and return that controller so the caller can chain more setup. Each
 * creator copies the anchor panel's local position, scale and rotation, so the dialog lines up
 * with it under the same parent. The Remove methods find a dialog by tag and destroy it, outside
 * the controllers' own close path.
 */
using UnityEngine;

public class ComponentConstant : MonoBehaviour 
{
	//=================同步等待相关=================
    public static DialogCommonController CreateDialog(CommonController commonController, AbstractController parent, string msg, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel)
	{
        // Uses the PanelRoot-tagged object as the anchor panel. The other overload would also look
        // it up when passed null.
        return CreateDialog(commonController, GameObject.FindGameObjectWithTag("PanelRoot"), parent, msg, delConfirm, delCancel);
	}

    public static DialogCommonController CreateDialog(CommonController commonController, GameObject parentPanel, AbstractController parent, string msg, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel)
    {
        // Instantiating runs the prefab's Awake, so DialogCommonController has already wired the
        // view's confirm, cancel and close delegates before InitDialog runs. Start, which binds
        // them to the buttons, comes later, so a caller can still chain InitText, ReverseDelClose
        // and similar calls on the returned controller.
        GameObject dialogChild = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/Component/DialogCommon"));

        // A null panel falls back to the PanelRoot-tagged object. If no object has that tag, the
        // lookup also yields null and the transform access below throws.
        if (null == parentPanel)
        {
            parentPanel = GameObject.FindGameObjectWithTag("PanelRoot");
        }
        // The dialog becomes a sibling of the panel rather than its child, and copying the local
        // transform places it exactly over the panel.
        dialogChild.transform.parent = parentPanel.transform.parent;
        dialogChild.transform.localPosition = parentPanel.transform.localPosition;
        dialogChild.transform.localScale = parentPanel.transform.localScale;
        dialogChild.transform.localEulerAngles = parentPanel.transform.localEulerAngles;

        DialogCommonView dialogCommonView = dialogChild.GetComponent<DialogCommonView>();
        dialogCommonView.InitDialog(commonController, msg, delConfirm, delCancel);

        // Without a parent controller the dialog is still shown, but its controller is not pushed
        // onto any controller.
        if (null != parent)
        {
            parent.PushView(dialogChild.GetComponent<DialogCommonController>());
        }

        // The returned controller lets callers chain InitText, InitContent and similar setup
        // calls.
        return dialogChild.GetComponent<DialogCommonController>();
    }

    /// <summary>
    /// Places the dialog like CreateDialog but always anchors it to PanelRoot, and sets it up
    /// through InitAlert, which keeps only the confirm button. Unlike CreateDialog, it uses parent
    /// without a null check, so parent must be supplied.
    /// </summary>
    public static AbstractController CreateAlert(CommonController commonController, AbstractController parent, string msg, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel)
    {
        //怖かったのは、PanelRootが取得されていない事。
        GameObject dialogChild = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/Component/DialogCommon"));
        GameObject panelRoot = GameObject.FindGameObjectWithTag("PanelRoot");
        dialogChild.transform.parent = panelRoot.transform.parent;
        dialogChild.transform.localPosition = panelRoot.transform.localPosition;
        dialogChild.transform.localScale = panelRoot.transform.localScale;
        dialogChild.transform.localEulerAngles = panelRoot.transform.localEulerAngles;

        DialogCommonView dialogCommonView = dialogChild.GetComponent<DialogCommonView>();
        dialogCommonView.InitAlert(commonController, msg, delConfirm, delCancel);

        parent.PushView(dialogChild.GetComponent<DialogCommonController>());

        return dialogChild.GetComponent<DialogCommonController>();
    }

    /// <summary>
    /// Loads the DialogNotice prefab, but otherwise follows the same DialogCommonView and InitAlert
    /// path as CreateAlert, and also needs a non-null parent.
    /// </summary>
    public static DialogCommonController CreateNotice(CommonController commonController, AbstractController parent, string msg, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel)
    {
        //怖かったのは、PanelRootが取得されていない事。
        GameObject dialogChild = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/Component/DialogNotice"));
        GameObject panelRoot = GameObject.FindGameObjectWithTag("PanelRoot");
        dialogChild.transform.parent = panelRoot.transform.parent;
        dialogChild.transform.localPosition = panelRoot.transform.localPosition;
        dialogChild.transform.localScale = panelRoot.transform.localScale;
        dialogChild.transform.localEulerAngles = panelRoot.transform.localEulerAngles;

        DialogCommonView dialogCommonView = dialogChild.GetComponent<DialogCommonView>();
        dialogCommonView.InitAlert(commonController, msg, delConfirm, delCancel);

        parent.PushView(dialogChild.GetComponent<DialogCommonController>());

        return dialogChild.GetComponent<DialogCommonController>();
    }

	//loadingパネル
    public static DialogLoadingController CreateDialogLoading(CommonController commonController, GameObject parentPanel, AbstractController parent, string msg, bool closeAble, int autoCloseTime = 0, UIEventListener.VoidDelegate callback = null)
    {
        GameObject dialogLoadingChild = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/Component/DialogLoading"));
        if (null == parentPanel)
        {
            parentPanel = GameObject.FindGameObjectWithTag("PanelRoot");
        }
        dialogLoadingChild.transform.parent = parentPanel.transform.parent;
        dialogLoadingChild.transform.localPosition = parentPanel.transform.localPosition;
        dialogLoadingChild.transform.localScale = parentPanel.transform.localScale;
        dialogLoadingChild.transform.localEulerAngles = parentPanel.transform.localEulerAngles;

        DialogLoadingView dialogLoadingView = dialogLoadingChild.GetComponent<DialogLoadingView>();
        dialogLoadingView.Init(commonController, msg, closeAble);
        // closeAble decides whether Back or a mask click can close the loading panel. When it is
        // false, Retain is also called on the controller.
        if (!closeAble)
        {
            dialogLoadingChild.GetComponent<DialogLoadingController>().Retain();
        }

        if (null != parent)
        {
            parent.PushView(dialogLoadingChild.GetComponent<DialogLoadingController>());
        }

		//loading自動閉鎖機能（网络请求が延長すると，自動にloading画面を閉まてdata取得を失敗したダイアログを表示する目的）
        DialogLoadingController dialogLoadingController = dialogLoadingChild.GetComponent<DialogLoadingController>();
        // SetAutoClose ignores a zero autoCloseTime or a null callback, so by default the panel
        // never closes itself. With, say, 10 and a callback, the controller closes the panel and
        // calls the callback after about ten seconds.
        dialogLoadingController.SetAutoClose(autoCloseTime, callback);

        return dialogLoadingController;
    }

	//=================＜同步等待相关＞=================

    public static bool RemoveDialog()
    {
        // FindGameObjectWithTag returns a single object, so with several common dialogs open only
        // one is removed per call. Destroy acts on the object directly, skipping the controller's
        // Close and its fade-out.
        GameObject dialogChild = GameObject.FindGameObjectWithTag("DialogCommon");
        if (null != dialogChild)
        {
            Destroy(dialogChild);
            return true;
        }
        return false;
    }

    public static bool RemoveDialogLoading()
    {
        // Works like RemoveDialog but for the DialogLoading tag; the return value says whether a
        // panel was found.
        GameObject dialogLoadingChild = GameObject.FindGameObjectWithTag("DialogLoading");
        if (null != dialogLoadingChild)
        {
            Destroy(dialogLoadingChild);
            return true;
        }
        return false;
    }
}
