/*
 * Opens the assistant upgrade screen as a sliding panel on top of the current UI. Create
 * instantiates the prefab and parents it under the object tagged PanelRoot. It starts the panel at
 * its slide-out position when it has a SwitchWidget, calls Init, and pushes the controller onto
 * the view stack of the UIRoot controller. Init slides in the optional title bar and creates the
 * assistant character widget that the view later uses for chat and effects. Back reverses this: it
 * slides the panel and title bar out, and 0.1 s later runs the caller's callback and removes the
 * view.
 */
using UnityEngine;
using System.Collections.Generic;

public class AssistantUpgradeController : AbstractController {

    private AssistantUpgradeView assistantUpgradeView;

    /// <summary>
    /// Caller-supplied callback run after the screen closes; it may be null.
    /// </summary>
    private Constant.VoidVoidDelegate delBack;
    /// <summary>
    /// Optional title bar that slides in and out with this screen.
    /// </summary>
    private TitleBarInfoWidget titleBar;

	void Awake () {
        assistantUpgradeView = GetComponent<AssistantUpgradeView>();
	}

	void Start () {
        // The first-view analytics check is skipped while a guide view, tagged ViewGuide, is
        // present.
        if (null == GameObject.FindGameObjectWithTag("ViewGuide")) {
            UMengConstant.CheckFirstAssistView();
        } 
    }

    /// <summary>
    /// Depends on assistantUpgradeView, which Awake sets, so Create calls it only after
    /// instantiation.
    /// </summary>
    private void Init(Constant.VoidVoidDelegate delBack, AbstractController parentController, TitleBarInfoWidget titleBar) {
        this.delBack = delBack;
        this.titleBar = titleBar;

        assistantUpgradeView.ParentController = parentController;

        if (null != titleBar) {
            titleBar.GetComponent<SwitchWidget>().In();
        }

        // The widget is stored on the view so that a successful upgrade can change its chat line
        // and anchor the upgrade effect to it.
        assistantUpgradeView.ItemAssistantWidget = ItemAssistantWidget.Create(gameObject, 0, ItemAssistantWidget.POS_MIDDLE_BOTTOM, AssistantChatInfoModel.GetChatInfo(AssistantChatInfo.SceneEnum.upgrade.ToString(), AssistantChatInfo.MethodEnum.random.ToString()), false, null);
    }

    public override void Back(GameObject button)
    {
        this.MoveOut();
        // The delay gives the slide-out animation time before the callback runs and the object is
        // removed.
        this.Invoke("BackInvoke", 0.1f);
    }

    protected void BackInvoke() {
        // The callback runs before Remove, while this view is still present.
        if (delBack != null) {
            this.delBack();
        }
        this.Remove();
    }

    public static GameObject Create(Constant.VoidVoidDelegate delBack, TitleBarInfoWidget titleBar) {
        GameObject viewAssistantUpgrade = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/View/ViewAssistantUpgrade"));
        GameObject UIRoot = GameObject.FindGameObjectWithTag("UIRoot");
        GameObject ViewRoot = GameObject.FindGameObjectWithTag("PanelRoot");

        viewAssistantUpgrade.transform.parent = ViewRoot.transform;

        SwitchWidget sw = viewAssistantUpgrade.GetComponent<SwitchWidget>();
        if (null == sw) {
            // Without a SwitchWidget there is no slide-in, so the panel is placed directly at the
            // root's position.
            viewAssistantUpgrade.transform.localPosition = ViewRoot.transform.localPosition;
        } else {
            // Starting at the slide-out position lets Init's SwitchWidget animation move the panel
            // into view.
            viewAssistantUpgrade.transform.localPosition = sw.posOut;
        }

        viewAssistantUpgrade.transform.localScale = ViewRoot.transform.localScale;
        viewAssistantUpgrade.transform.localEulerAngles = ViewRoot.transform.localEulerAngles;

        // UIRoot's controller becomes the parent that the view passes to purchase handling.
        viewAssistantUpgrade.GetComponent<AssistantUpgradeController>().Init(delBack, UIRoot.GetComponent<AbstractController>(), titleBar);

        AbstractController controller = viewAssistantUpgrade.GetComponent<AssistantUpgradeController>();
        UIRoot.GetComponent<AbstractController>().PushView(controller);

        return viewAssistantUpgrade;
    }

    public void MoveOut() {
        if (null != this.titleBar) {
            this.titleBar.GetComponent<SwitchWidget>().Out();
        }
        this.GetComponent<SwitchWidget>().Out();
    }
}
