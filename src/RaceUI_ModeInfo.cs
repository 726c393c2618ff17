/*
 * Drives the pre-race mode introduction panel on real time, so it keeps running when game time is
 * scaled. Start fills the title, pass condition, tip, suggested item and picture from the level's
 * mode, and hooks the first animation's callback to ShowPanel. Once the animation ends, a
 * five-second skip countdown runs in Update. Skip, or that timeout, resumes the held animation and
 * calls the handler given to Setup.
 */
using UnityEngine;

public class RaceUI_ModeInfo : MonoBehaviour
{
	// UI Elements.
	public GameObject rootPanel;
	public UITexture texMode;
	public UILabel labelModeTip;
	public UISprite imgTitle;
	public UILabel labelTitle;
	public UILabel labelCodition;
	public UILabel labelSuggest;
	public UISprite spriteSuggest;
	public GameObject btnHide;
	public GameObject btnSkip;
	public UILabel btnSkipLabel;
	public UILabel btnHideLabel;
	public AnimationTransform[] animationTransforms;


	const int SUG_INDEX = 3;

	// Locked resources.
	string strCodition;
	string strSuggest;
	string spriteSuggestName;
	RaceConst.RandomProperty propType;
	
	// Animation.
	float lastTime = 0;
	float passTime = 0;
	float deltaTime;
	bool suspended;
	float currentTimeout;
	int savedTimeoutInt;

	// Announce the animation stop.
	UIEventListener.VoidDelegate handler;
	[HideInInspector] public bool aninmationFinished = false;
	public static RaceUI_ModeInfo instance;

	// Initialize
	void Start()
	{
		lastTime = Time.realtimeSinceStartup;
		passTime = 0;

		string imgTex = null;
		// Each mode sets its formatted pass condition, suggested item and texture name; time
		// attack formats its condition as a time string.
		switch(RaceManager.levelConfig.mode) {
		case RaceMode.MODE_COIN:
			strCodition = string.Format(i18n.GetString(212), RaceManager.levelConfig.conditionPass);
			propType = RaceConst.RandomProperty.MANGENT;
			imgTex = "img_coin";
			labelModeTip.text = i18n.GetString(220);
			break;
		case RaceMode.MODE_DRIFT:
			strCodition = string.Format(i18n.GetString(214), RaceManager.levelConfig.conditionPass);
			propType = RaceConst.RandomProperty.NONE;
			imgTex = "img_drift";
			labelModeTip.text = i18n.GetString(222);
			break;
		case RaceMode.MODE_IMPACT:
			strCodition = string.Format(i18n.GetString(211), RaceManager.levelConfig.conditionPass);
			propType = RaceConst.RandomProperty.POWER;
			imgTex = "img_impact";
			labelModeTip.text = i18n.GetString(219);
			break;
		case RaceMode.MODE_SURVIVAL:
			strCodition = string.Format(i18n.GetString(213), RaceManager.levelConfig.conditionPass);
			propType = RaceConst.RandomProperty.POWER;
			imgTex = "img_survivor";
			labelModeTip.text = i18n.GetString(221);
			break;
		case RaceMode.MODE_RACE:
			strCodition = string.Format(i18n.GetString(209), RaceManager.levelConfig.conditionPass);
			propType = RaceConst.RandomProperty.NITRO;
			imgTex = "img_rank";
			labelModeTip.text = i18n.GetString(217);
			break;
		case RaceMode.MODE_TIMEATTACK:
			strCodition = string.Format(i18n.GetString(210), Utils.ConvertTime2String(RaceManager.levelConfig.conditionPass));
			propType = RaceConst.RandomProperty.NITRO;
			imgTex = "img_time";
			labelModeTip.text = i18n.GetString(218);
			break;
		}

		imgTitle.spriteName = RaceConst.raceLevelIcons[RaceManager.levelConfig.mode]; 
		labelTitle.text = RaceConst.GetRaceModeName(RaceManager.levelConfig.mode);
		labelCodition.text = strCodition;

		// GetPropInfo must run first because it fills strSuggest and spriteSuggestName; for drift,
		// NONE leaves both null.
		GetPropInfo(propType);
		labelSuggest.text = strSuggest;
		spriteSuggest.spriteName = spriteSuggestName;

		texMode.mainTexture = Resources.Load("Textures/" + imgTex) as Texture2D;
		animationTransforms[0].handler = ShowPanel;
	}

	// Start Animation.
	public void ShowPanel(GameObject go, bool state)
	{
		// Called with false to reveal the panel and with true when the animation is done. The
		// buttons show only if this is not the mode's first race, but the timeout is armed either
		// way.
		if(!state) {
			rootPanel.SetActive(true);
		} else {
			bool enabled = !GameSettings.GetFirstRaceOfMode(RaceManager.levelConfig.mode);
			
			btnHideLabel.text = i18n.GetString(216);
			btnSkipLabel.text = i18n.GetString(215) + "(5)";
			
			EnableSkipButton(enabled);
			aninmationFinished = true;
		}
	}

	// Countdownning.
	public void EnableSkipButton(bool show)
	{
		btnHide.SetActive(show);
		btnSkip.SetActive(show);
		currentTimeout = 5;
		savedTimeoutInt = 0;
	}

	public void Skip()
	{
		// 5.5 lies past the 2.2 to 5 hold window in Update, so the animations resume from there.
		passTime = 5.5f;

		btnHide.SetActive(false);
		btnSkip.SetActive(false);
		if(handler != null)
			handler(null);
	}

	public void NotShowAgain()
	{
		GameSettings.SetSkipModeIntroduce(RaceManager.levelConfig.mode, true);
		Skip();
	}

	public void GetPropInfo(RaceConst.RandomProperty type)
	{
		switch(type) {
		case RaceConst.RandomProperty.MANGENT:
			spriteSuggestName = "item_magnet";
			strSuggest = string.Format(i18n.GetString(223), i18n.GetString(10));
			break;
		case RaceConst.RandomProperty.NITRO:
			spriteSuggestName = "item_n2o";
			strSuggest = string.Format(i18n.GetString(223), i18n.GetString(8));
			break;
		case RaceConst.RandomProperty.POWER:
			spriteSuggestName = "item_dash";
			strSuggest = string.Format(i18n.GetString(223), i18n.GetString(9));
			break;
		default:
			spriteSuggestName = null;
			strSuggest = null;
			break;
		}
	}

	public void Setup(UIEventListener.VoidDelegate showHandler)
	{
		handler = showHandler;
		instance = this;
		aninmationFinished = false;
	}
	
	void OnDestroy()
	{
		instance = null;

		// 标记已经不是第一次进入 Mode 了
		GameSettings.SetFirstRaceOfMode(RaceManager.levelConfig.mode, false);
	}
	
	void Update()
	{
		if(suspended)
			return;

		deltaTime = (Time.realtimeSinceStartup - lastTime);

		// 计时器
		if(currentTimeout > 0) {
			currentTimeout -= deltaTime;

			// update lable
			if(savedTimeoutInt != (int)currentTimeout) {
				savedTimeoutInt = (int)currentTimeout;
				btnSkipLabel.text = i18n.GetString(215) + "(" + (savedTimeoutInt + 1) + ")";
			}

			// Time Out.
			if(currentTimeout <= 0 && btnSkip.activeSelf)
				Skip();
		}

		lastTime += deltaTime;
		// A frame longer than 0.2 seconds is left out of the animation so a stall does not jump it
		// forward.
		if(deltaTime > 0.2f)
			return;
		
		// Animations play until passTime reaches 2.2, hold between 2.2 and 5, and continue only
		// after Skip moves passTime to 5.5.
		if(passTime < 2.2f || passTime > 5f) {
			passTime += deltaTime;
			for(int i = 0; i < animationTransforms.Length; ++i)
				animationTransforms[i].Update(passTime);
		}
	}

	// 游戏可能随时会暂停，但是这里仍然计时。故在暂停时候，进行同步
	public void Suspend()
	{
		suspended = true;
	}
	
	public void Continue()
	{
		suspended = false;
		// Restarting lastTime from now keeps the paused span out of the next deltaTime.
		lastTime = Time.realtimeSinceStartup;
	}
}
