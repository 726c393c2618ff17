/*
 * Base for per-mode race HUD logic. CreateRaceMode picks a subclass from the mode number, and the
 * constructor fills the shared mode name, icon and tip and finds the ten-second countdown.
 * Subclasses override Reset, Update and NextCheckPoint, and reuse UpdateLeftTime for the shared
 * time limit.
 */
using UnityEngine;
public class RaceUI_Mode
{
	protected RaceUI_NGUI raceUI;
	protected RaceManager raceMgr;
	protected WMCar watchCar;
	protected TenSecondsCountDown tenCountDown;
	
	public RaceUI_Mode(int mode, RaceUI_NGUI raceUI, RaceManager raceMgr, WMCar car)
	{
		this.raceUI = raceUI;
		this.raceMgr = raceMgr;
		this.watchCar = car;
		this.raceUI.labelRaceMode.text = RaceConst.GetRaceModeName(mode);
		this.raceUI.spriteRaceMode.spriteName = RaceConst.GetRaceModeIcon(mode);
		this.raceUI.labelRaceTip.text = RaceConst.GetRaceModeTip(mode);

		tenCountDown = raceUI.label10Sec.GetComponent<TenSecondsCountDown>();
	}

	public virtual void Reset()
	{
		tenCountDown.Hide();
	}

	public virtual void Update(float deltaTime)
	{
	}

	public virtual void NextCheckPoint(bool newLap)
	{
		Debug.Log("RaceUI_Mode: NextCheckPoint");
	}
	
	protected void UpdateLeftTime()
	{
		RaceRegister register = this.watchCar.register;
		register.UpdateTotalTime();
		if(register.totalTime > RaceManager.levelConfig.timeLimitation) {
			raceMgr.Finished(RaceFinishState.FinishedForTimeOut);
			return;
		}
		
		// Remaining time is in hundredths of a second for FormatSeconds. With a 60-second limit
		// and 52.5 seconds used, this gives 750, which is under 1000, so the countdown starts and
		// nitro is highlighted. An already active label10Sec blocks a repeat.
		int leftTime = (int)((RaceManager.levelConfig.timeLimitation - register.totalTime) * 100f);
		raceUI.labelRaceLeftTime.text = RaceUIBase.FormatSeconds(-1, leftTime);
		raceUI.labelRaceLeftTime.color = (leftTime < 0) ? Color.red : Color.white;

		if(leftTime < 1000 && !raceUI.label10Sec.activeSelf) {
			tenCountDown.TenCountDown();
			raceUI.HiliProptypeNitro();
		}
	}

	public static RaceUI_Mode CreateRaceMode(int mode, RaceUI_NGUI raceUI, RaceManager raceMgr, WMCar car)
	{
		switch(mode) {
		case RaceMode.MODE_COIN:
			return new Mode_Coin(mode, raceUI, raceMgr, car);

		case RaceMode.MODE_DRIFT:
			return new Mode_Drift(mode, raceUI, raceMgr, car);

		case RaceMode.MODE_IMPACT:
			return new Mode_Impact(mode, raceUI, raceMgr, car);

		case RaceMode.MODE_SURVIVAL:
			return new Mode_Servival(mode, raceUI, raceMgr, car);

		case RaceMode.MODE_RACE:
			return new Mode_Circut(mode, raceUI, raceMgr, car);

		case RaceMode.MODE_TIMEATTACK:
			return new Mode_TimeAttack(mode, raceUI, raceMgr, car);

		// Unknown modes return null, so callers must check the result.
		default:
			Debug.Log("Should not happen!");
			return null;
		}
	}
}
