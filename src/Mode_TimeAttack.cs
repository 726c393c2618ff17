/*
 * Runs the checkpoint time-attack HUD. Each NextCheckPoint adds the segment time to the countdown
 * and arms a 1.2-second delay before the next checkpoint is shown. Update ends the race past the
 * level time limit and shows the whole seconds left.
 */
using UnityEngine;

// TimeAttack

public class Mode_TimeAttack : RaceUI_Mode
{
	bool newLap;
	int lastTime;

	public Mode_TimeAttack(int mode, RaceUI_NGUI raceUI, RaceManager raceMgr, WMCar car): base(mode, raceUI, raceMgr, car)
	{
		raceUI.labelRaceLeftTime.cachedGameObject.SetActive(false);
		raceUI.labelPositionTotal.cachedGameObject.SetActive(false);
	}

	static Vector3 scaleFrom = new Vector3(2.5f, 2.5f, 2.5f);
	static Vector3 scaleTo = new Vector3(0.5f, 0.5f, 0.5f);
	static Vector3 scaleTemp = Vector3.one;

	public override void Reset()
	{
		base.Reset();

		showAdd = -100;
		lastTime = 0;
	}

	float showAdd = -100;
	public override void NextCheckPoint(bool newLap)
	{
		if(raceMgr.checkpoints == null)
			return;

		raceMgr.sound.PlayToolSound(SoundController.SoundType.AUDIO_ADDTIME);
		this.newLap = newLap;
		showAdd = 1.2f;
		raceMgr.checkpoints.NextCheckPoint(newLap);
		tenCountDown.AddTime((int)raceMgr.checkpoints.segmentTime);
	}
	
	public override void Update(float deltaTime)
	{
		if(raceMgr.checkpoints == null)
			return;

		RaceRegister register = this.watchCar.register;
		register.UpdateTotalTime();
		if(register.totalTime > RaceManager.levelConfig.timeLimitation) {
			raceMgr.Finished(RaceFinishState.FinishedForTimeOut);
		}

		// showAdd counts down from 1.2. On the first frame it reaches zero or below, the next
		// checkpoint is shown once, then -100 parks it until the next checkpoint. Reset uses the
		// same -100, so nothing fires at start.
		if(showAdd > 0)
			showAdd -= deltaTime;
		else if(showAdd > -1) {
			raceMgr.checkpoints.NextCheckPointShow();
			showAdd = -100;
		}

		// Adding 1 before truncating rounds up, so 8.4 seconds left shows 9. Reaching 9 starts the
		// ten-second countdown unless label10Sec is already active, and lastTime stops the label
		// being rewritten every frame.
		int leftTime = (int)(raceMgr.checkpoints.LeftTime + 1);
		if(leftTime >= 0 && lastTime != leftTime) {
			lastTime = leftTime;
			raceUI.labelPosition.text = lastTime.ToString();
			if(lastTime == 9 && !raceUI.label10Sec.activeSelf) {
				tenCountDown.TenCountDown();
				raceUI.HiliProptypeNitro();
			}
		}
	}
}
