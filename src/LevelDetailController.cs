/*
 * Shows the detail panel for one level on top of the level screen. Create builds and places the
 * panel and pushes it onto the LevelController's view stack, and Init slides the title bar in and
 * fills the panel. The panel is left in one of two ways. Back returns to the main level panel
 * after a 0.1-second delay and then removes the panel. Car selection moves the panel out and then
 * calls the delegate the caller handed in.
 */
using UnityEngine;

public class LevelDetailController : AbstractController
{
    private LevelDetailView levelDetailView;
    private LevelView levelView;
    private UIEventListener.VoidDelegate delShowCarSelect;

    private void Awake()
    {
        levelDetailView = GetComponent<LevelDetailView>();
    }

    private void Start()
    {
        UMengConstant.CheckFirstLevelDetailView();
    }

    public void Init(LevelView view, LevelInfo info, UIEventListener.VoidDelegate delShowCarSelect)
    {
        this.levelView = view;
        this.delShowCarSelect = delShowCarSelect;

		SwitchWidget titleBarSwitchWidget = view.titleBar.GetComponent<SwitchWidget>();
		titleBarSwitchWidget.In();

		levelDetailView.SetDelSelectCar( this.ShowCarSelect );
		levelDetailView.SetLevelInfo(info);
    }

    private void ShowCarSelect(GameObject button)
    {
		MoveOut4Car();

        // The panel is moved out first, and the caller's delegate then performs the scene change.
        delShowCarSelect(button);
    }

    public override void Back(GameObject button)
    {
		MoveOut4Level();
		Invoke("BackInvoke", 0.1f);
    }

	protected void BackInvoke()
	{
		levelView.ShowPanMain();
		Remove();
	}

	public static AbstractController Create(LevelInfo info, UIEventListener.VoidDelegate delShowCarSelect)
	{
		GameObject obj = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewLevelDetail"));
		// Both tagged objects must exist, and the UIRoot object must carry LevelView and
		// LevelController components, or Create fails.
		GameObject uiRoot = GameObject.FindGameObjectWithTag( "UIRoot" );
		GameObject panelRoot = GameObject.FindGameObjectWithTag( "PanelRoot" );
		obj.transform.parent = panelRoot.transform;

		SwitchWidget switchWidget = obj.GetComponent<SwitchWidget>();
		if (null == switchWidget)
		{
			obj.transform.localPosition = panelRoot.transform.localPosition;
		}
		else
		{
			// With a SwitchWidget the panel starts at its posOut position; without one it starts
			// at the panel root's position.
			obj.transform.localPosition = switchWidget.posOut;
		}

		obj.transform.localScale = panelRoot.transform.localScale;
		obj.transform.localEulerAngles = panelRoot.transform.localEulerAngles;

		obj.GetComponent<LevelDetailController>().Init( uiRoot.GetComponent<LevelView>(), info, delShowCarSelect );
		AbstractController controller = obj.GetComponent<LevelDetailController>();
		uiRoot.GetComponent<LevelController>().PushView(controller);
		return obj.GetComponent<LevelDetailController>();
	}

	public void MoveOut4Level()
	{
		SwitchWidget titleBarSwitchWidget = levelView.titleBar.GetComponent<SwitchWidget>();
		titleBarSwitchWidget.Out();

		SwitchWidget thisSwitchWidget = GetComponent<SwitchWidget>();
		thisSwitchWidget.Out();
	}

	public void MoveOut4Car()
	{
		SwitchWidget titleBarSwitchWidget = levelView.titleBar.GetComponent<SwitchWidget>();
		titleBarSwitchWidget.Out();

		SwitchWidget thisSwitchWidget = GetComponent<SwitchWidget>();
		// Unlike MoveOut4Level, the panel's SwitchWidget is not told Out here. Its Pos is set
		// straight to x -1000.
		thisSwitchWidget.Pos = new Vector3(-1000, 0f, 0f);
	}
}
