public class Mode_Impact : RaceUI_Mode
{
	public Mode_Impact(int mode, RaceUI_NGUI raceUI, RaceManager raceMgr, WMCar car): base(mode, raceUI, raceMgr, car)
	{
		raceUI.labelPositionTotal.text = "/" + RaceManager.levelConfig.conditionPass;
	}

	// time left, and the cars smashed against the pass condition
	public override void Update(float deltaTime)
	{
		UpdateLeftTime();
		raceUI.labelPosition.text = watchCar.register.destoryCars.ToString();
	}
}
