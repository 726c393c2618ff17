public class Mode_Coin : RaceUI_Mode
{
	public Mode_Coin(int mode, RaceUI_NGUI raceUI, RaceManager raceMgr, WMCar car): base(mode, raceUI, raceMgr, car)
	{
		raceUI.labelPositionTotal.text = "/" + RaceManager.levelConfig.conditionPass;
	}

	// time left, and the coins picked up against the pass condition
	public override void Update(float deltaTime)
	{
		UpdateLeftTime();
		raceUI.labelPosition.text = watchCar.register.coins.ToString();
	}
}
