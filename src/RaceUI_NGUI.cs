/*
 * Runs the race screen. Start registers it with the RaceManager and builds the mode's UI for the
 * first car. It then either starts at once or shows the mode intro, whose taps and buttons lead to
 * StartRace. Each frame while the race runs, the manager steps first and the mode UI updates
 * after.
 */
using UnityEngine;

public class RaceUI_NGUI : MonoBehaviour
{
	public UILabel labelRaceMode;
	public UILabel labelRaceTip;
	public UILabel labelRaceLeftTime;
	public UILabel labelPosition;
	public UILabel labelPositionTotal;
	public UISprite spriteRaceMode;
	public UISprite spriteLifeCount;
	public GameObject label10Sec;
	public GameObject hiliNitro;
	public GameObject hiliSuper;
	public RaceUI_ModeInfo modeInfo;
	public RaceUI_Mode raceMode;
	private RaceManager raceMgr;

	private void Start()
	{
		raceMgr = RaceManager.instance;
		raceMgr.raceUI = this;
		int mode = RaceManager.levelConfig.mode;
		raceMode = RaceUI_Mode.CreateRaceMode(mode, this, raceMgr, raceMgr.cars[0]);
		raceMode.Reset();
		if (GameSettings.GetSkipModeIntroduce(mode))
		{
			StartRace(null);
		}
		else
		{
			modeInfo.Setup(StartRace);
			modeInfo.gameObject.SetActive(true);
			UIEventListener.Get(modeInfo.rootPanel).onClick = SkipModeInfo;
			UIEventListener.Get(modeInfo.btnSkip).onClick = SkipModeInfo;
			UIEventListener.Get(modeInfo.btnHide).onClick = HideModeInfo;
		}
	}

	private void Update()
	{
		if (raceMgr.running)
		{
			raceMgr.Step(Time.deltaTime);
			// Step may end the race, and this second check keeps the mode UI from updating once it
			// has.
			if (raceMgr.running)
			{
				raceMode.Update(Time.deltaTime);
			}
		}
	}

	// a tap on the intro once it is in place, or its skip button
	private void SkipModeInfo(GameObject button)
	{
		if (modeInfo != null && modeInfo.aninmationFinished)
		{
			modeInfo.Skip();
		}
	}

	private void HideModeInfo(GameObject button)
	{
		if (modeInfo != null)
		{
			modeInfo.NotShowAgain();
		}
	}

	// the intro slides out, then the race begins
	private void StartRace(GameObject go)
	{
		// The intro is destroyed a second later so it can slide out, and clearing the field makes
		// the tap handlers do nothing.
		Destroy(modeInfo.gameObject, 1f);
		modeInfo = null;
		raceMgr.StartRace();
	}

	public void HiliProptypeNitro()
	{
		hiliNitro.SetActive(true);
	}

	public void HiliProptypeSuper()
	{
		hiliSuper.SetActive(true);
	}

	public void RestartRace()
	{
		// Restarts with the same level config and the first car's vehicle, passing the count of
		// the other cars.
		RaceManager.StartLevel(RaceManager.levelConfig, raceMgr.cars[0].register.vehicle, raceMgr.cars.Length - 1);
	}
}
