/*
 * Shows this mode's life count. The constructor swaps the position labels for the life sprite.
 * Reset and Update keep the sprite matched to the watched car's register lifeCount. Update also
 * runs the shared time-limit check and, about once a second, a nearby-traffic check that can
 * highlight the super item.
 */
using UnityEngine;

public class Mode_Servival : RaceUI_Mode
{
	public Mode_Servival(int mode, RaceUI_NGUI raceUI, RaceManager raceMgr, WMCar car): base(mode, raceUI, raceMgr, car)
	{
		raceUI.labelPosition.cachedGameObject.SetActive(false);
		raceUI.labelPositionTotal.cachedGameObject.SetActive(false);
		raceUI.spriteLifeCount.cachedGameObject.SetActive(true);
	}

	int currentLifeCount;

	public override void Reset()
	{
		base.Reset();
		watchCar.eqStandingPlane.SetActive(true);
		currentLifeCount = watchCar.register.lifeCount;
		SetLifeCount(currentLifeCount);
	}

	float updateInterval;
	TrafficManager trafficMgr;
	public override void Update(float deltaTime)
	{
		UpdateLeftTime();

		updateInterval += deltaTime;
		if(updateInterval > 1f) {
			updateInterval = 0;

			trafficMgr = raceMgr.Resource.traffic;
			if(trafficMgr != null && trafficMgr.CaculateNearCars(watchCar, 150) > 2) 
				raceUI.HiliProptypeSuper();
		}

		// The UI is redrawn only when the count changes, not every frame.
		if(currentLifeCount != watchCar.register.lifeCount) {
			currentLifeCount = watchCar.register.lifeCount;
			SetLifeCount(currentLifeCount);
		}
	}

	public void SetLifeCount(int count)
	{
		// Up to three lives fit in the sprite at 40 units each, and extra lives go to the standing
		// plane: 5 lives gives width 120 and UpdateStanding(2), while 2 lives gives width 80 and
		// UpdateStanding(0).
		if(count > 3) {
			raceUI.spriteLifeCount.width = 120;
			watchCar.eqStandingPlane.UpdateStanding(count - 3);
		} else {
			raceUI.spriteLifeCount.width = 40 * count;
			watchCar.eqStandingPlane.UpdateStanding(0);
		}
	}
}
