using UnityEngine;

public class Mode_Drift : RaceUI_Mode
{
	public Mode_Drift(int mode, RaceUI_NGUI raceUI, RaceManager raceMgr, WMCar car): base(mode, raceUI, raceMgr, car)
	{
		raceUI.labelPositionTotal.text = "/" + RaceManager.levelConfig.conditionPass;
	}

	// time left, and the metres drifted against the pass condition
	public override void Update(float deltaTime)
	{
		UpdateLeftTime();
		raceUI.labelPosition.text = Mathf.RoundToInt(watchCar.register.driftDistance).ToString();
	}
}
