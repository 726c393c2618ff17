/**
 * 结算界面-赢
 */
using UnityEngine;

/// <summary>
/// Controls the win result screen: Create loads its prefab, Init fills the view, and the buttons
/// lead to the main scene or onward to the level or battle-level scene.
/// </summary>
public class ResultAfterWinController : AbstractController {
	
	private ResultAfterWinView resultAfterWinView;
	private ResultInfo resultInfo;
    private UIEventListener.VoidDelegate delBack;

	/// <summary>
	/// Unity runs Awake inside Instantiate, so the view and its delegates are set before Create
	/// calls Init.
	/// </summary>
	private void Awake() {
		resultAfterWinView = base.GetComponent<ResultAfterWinView>();
		resultAfterWinView.delMain = ShowMainView;
		resultAfterWinView.delContinue = Continue;
	}
	
	// Use this for initialization
	private void Start() {
		PushView(this);
	}
	
	// Update is called once per frame
	public override void Update() {
		base.Update();
	}
	
	private void Init(ResultInfo info) {
		resultInfo = info;
		ItemAssistantWidget itemAssistant = ItemAssistantWidget.Create(resultAfterWinView.panel, 100, ItemAssistantWidget.POS_LEFT_BOTTOM, null, false, null);
		resultAfterWinView.Init(info);

        // The back key continues the same way as the continue button.
        delBack = Continue;

		// The first guide takes precedence; at most one guide is shown.
		if (GuideConstant.NeedShowGuideOne()) {
			resultAfterWinView.ShowGuideResultReward("ShowGuideResultRewardInvoke");
		} else if (GuideConstant.NeedShowGuideSimpleResultWin()) {
			resultAfterWinView.ShowGuideResultReward("ShowGuideSimpleResultWinInvoke");
		}
	}
	
	/**
	 * 主界面
	 */
	private void ShowMainView(GameObject button) {
		SceneConstant.ShowCommonScene(SceneConstant.SCENE_PRIMARY, SceneConstant.SCENE_PRIMARY);
	}
	
	/**
	 * 继续
	 */
	private void Continue(GameObject button) {
        // Battle levels continue to the battle-level scene and others to the level scene, both
        // with the primary scene as second argument.
        if (!resultInfo.LevelInfo.IsBattleLevel) {
            SceneConstant.ShowCommonScene(SceneConstant.SCENE_LEVEL, SceneConstant.SCENE_PRIMARY);
        } else {
            SceneConstant.ShowCommonScene(SceneConstant.SCENE_LEVEL_BATTLE, SceneConstant.SCENE_PRIMARY);
		}
	}

	public override void Back(GameObject button) {
        // Back is ignored until every treasure on the view is opened.
        if (resultAfterWinView.IsTreasureAllOpened()) {
			delBack(button);
		}
    }
	
	public static AbstractController Create(ResultInfo info)
	{
		GameObject popupGameObject = ((GameObject)Instantiate(Resources.Load("Prefab/View/ViewResultAfterWin")));
		popupGameObject.GetComponent<ResultAfterWinController>().Init(info);
		return popupGameObject.GetComponent<ResultAfterWinController>();
	}
}
