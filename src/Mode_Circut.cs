/// <summary>
/// Drives the race display for the circuit mode: the car total is shown once at the start, then the
/// watched car's running time and rank each frame.
/// </summary>
public class Mode_Circut : RaceUI_Mode
{
	public Mode_Circut(int mode, RaceUI_NGUI raceUI, RaceManager raceMgr, WMCar car): base(mode, raceUI, raceMgr, car)
	{
		raceUI.labelPositionTotal.text = "/" + raceMgr.cars.Length;
	}

	// rank and the time driven so far
	public override void Update(float deltaTime)
	{
		RaceRegister register = watchCar.register;
		register.UpdateTotalTime();
		// totalTime times 100 is passed as hundredths, so 12.345 becomes 1234.
		raceUI.labelRaceLeftTime.text = RaceUIBase.FormatSeconds(-1, (int)(register.totalTime * 100f));
		raceUI.labelPosition.text = register.rank.ToString();
	}
}
