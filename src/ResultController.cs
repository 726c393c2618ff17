/*
 * Grades a finished race, records its outcome and drives the result screen's buttons. Create
 * instantiates the result prefab, whose Awake binds the view's button delegates. Then Init adds
 * one row per racer and calls AnalyzeResult, which scores by the level's mode into isPass and
 * medalCount. AnalyzeResult also saves medals, records and task progress, reports events and fills
 * resultInfo. ShowViewAfterResult picks the back action and may open a gift offer. After a win,
 * GetAward passes resultInfo on to the after-win reward screen.
 */
using System;
using UnityEngine;

public class ResultController : AbstractController
{
	/// <summary>
	/// Filled at the end of AnalyzeResult and handed to ResultAfterWinController by GetAward.
	/// </summary>
	private ResultInfo resultInfo = new ResultInfo();
	private ResultView resultView;
	private RaceRegister[] registers;
	private ItemPlayerResultWidget hero;
	/// <summary>
	/// Both are set by the CheckResult methods; a mode with no case leaves them at false and 0.
	/// </summary>
	private bool isPass;
	private int medalCount;
	/// <summary>
	/// Assigned in ShowViewAfterResult, GetAward after a pass and SelectLevel after a loss, and
	/// called by Back.
	/// </summary>
	private UIEventListener.VoidDelegate delBack;

	

	private void Awake()
	{
		// Runs when Create instantiates the prefab, so the delegates are bound before Init uses
		// the view.
		resultView = base.GetComponent<ResultView>();
		resultView.delSuperGift = new UIEventListener.VoidDelegate(ShowSuperGift);
		resultView.delGetAward = new UIEventListener.VoidDelegate(GetAward);
		resultView.delUpgrade = new UIEventListener.VoidDelegate(Upgrade);
		resultView.delSelectLevel = new UIEventListener.VoidDelegate(SelectLevel);
		resultView.delRetry = new UIEventListener.VoidDelegate(Retry);
	}

	private void Start()
	{
		PushView(this);
	}

	public override void Update()
	{
		base.Update();
	}

	private void ShowSuperGift(GameObject button)
	{
		resultView.Show4Gift();
		GiftController.Create(null, this, null, GiftInfoModel.GetSuperGiftInfo(), null, resultView.mask.depth, new UIEventListener.VoidDelegate(resultView.Hide4Gift), new UIEventListener.VoidDelegate(resultView.Hide4Gift), resultView.btnSuperGift.transform.localPosition, null, true);
	}

	private void GetAward(GameObject button)
	{
		LevelInfo selected = LevelInfoModel.GetSelected();
		// Normal levels move on to the reward screen and remove this controller. Test levels
		// instead open the gift tied to the selected car, with ShowMainView as its callback.
		if (!selected.IsTestLevel)
		{
			ResultAfterWinController.Create(resultInfo);
			Remove();
		}
		else
		{
			GiftController.Create(null, this, null, GiftInfoModel.GetGiftInfoByCarId(selected.CarInfo.Id), null, resultView.mask.depth, new UIEventListener.VoidDelegate(ShowMainView), null, null, true);
		}
	}

	private void ShowMainView(GameObject button)
	{
		SceneConstant.ShowCommonScene(SceneConstant.SCENE_PRIMARY, SceneConstant.SCENE_PRIMARY);
	}

	private void Upgrade(GameObject button)
	{
		// Marks the car screen as entered from a failed result, then opens it with the branch of
		// the level-select scene that matches the level type.
		CarView.entry = (int)CarView.EntryEnum.resultFail;
		int branch = 0;
		if (LevelInfoModel.GetSelected().IsBattleLevel)
		{
			branch = SceneConstant.getBranchOfScene(SceneConstant.SCENE_LEVEL_BATTLE);
		}
		else
		{
			branch = SceneConstant.getBranchOfScene(SceneConstant.SCENE_LEVEL);
		}
		SceneConstant.ShowCommonScene(SceneConstant.SCENE_CAR, branch);
	}

	private void SelectLevel(GameObject button)
	{
		if (!resultInfo.LevelInfo.IsBattleLevel)
		{
			SceneConstant.ShowCommonScene(SceneConstant.SCENE_LEVEL, SceneConstant.SCENE_PRIMARY);
		}
		else
		{
			SceneConstant.ShowCommonScene(SceneConstant.SCENE_LEVEL_BATTLE, SceneConstant.SCENE_PRIMARY);
		}
	}

	private void Retry(GameObject button)
	{
		// Guide levels restart in place through the race UI. Other levels go to the car screen
		// like Upgrade, but without setting CarView.entry.
		if (resultInfo.LevelInfo.IsGuideLevel)
		{
			Remove();
			RaceManager.instance.raceUI.RestartRace();
		}
		else
		{
			int branch = 0;
			if (LevelInfoModel.GetSelected().IsBattleLevel)
			{
				branch = SceneConstant.getBranchOfScene(SceneConstant.SCENE_LEVEL_BATTLE);
			}
			else
			{
				branch = SceneConstant.getBranchOfScene(SceneConstant.SCENE_LEVEL);
			}
			SceneConstant.ShowCommonScene(SceneConstant.SCENE_CAR, branch);
		}
	}

	private void Init(RaceRegister[] registers)
	{
		this.registers = registers;
		// Index of the first register whose vehicle is the hero; it stays 0 if none is.
		int heroIndex = 0;
		for (int i = 0; i < this.registers.Length; i++)
		{
			RaceRegister raceRegister = registers[i];
			if (raceRegister.vehicle.isHero)
			{
				heroIndex = i;
				break;
			}
		}
		for (int j = 0; j < this.registers.Length; j++)
		{
			RaceRegister register = registers[j];
			resultView.AddPlayerResult(register, j, registers.Length, heroIndex);
		}
		// Read after every row is added, because AnalyzeResult uses hero for grading and reports.
		hero = resultView.ItemHero;
		AnalyzeResult();
	}

	private void AnalyzeResult()
	{
		LevelInfo selected = LevelInfoModel.GetSelected();
		resultInfo.LevelInfo = selected;
		// Captured before SetLevelMedal below saves this race's count, so the reward screen can
		// tell earlier medals from new ones.
		resultInfo.CountMedalOld = selected.CountMedal;
		// ModeId 0 grades by rank and 1 by time, where lower wins. Modes 2 to 5 grade by impacts,
		// coins, lives and drift, where higher wins, and also report that figure as task progress.
		switch (selected.ModeId)
		{
		case 0:
			UpdateResult4Rank(selected);
			break;
		case 1:
			UpdateResult4Time(selected);
			break;
		case 2:
			UpdateResult4Impact(selected);
			TaskInfoModel.CompleteTask4Level(selected, TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), TaskInfo.TypeEnum.impact_amount.ToString(), hero.Player.destoryCars);
			break;
		case 3:
			UpdateResult4Coin(selected);
			TaskInfoModel.CompleteTask4Level(selected, TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), TaskInfo.TypeEnum.coin_amount.ToString(), hero.Player.coins);
			break;
		case 4:
			UpdateResult4Survivor(selected);
			TaskInfoModel.CompleteTask4Level(selected, TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), TaskInfo.TypeEnum.life_save.ToString(), hero.Player.lifeCount);
			break;
		case 5:
			UpdateResult4Drift(selected);
			TaskInfoModel.CompleteTask4Level(selected, TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), TaskInfo.TypeEnum.drift_distance.ToString(), hero.Player.driftDistance);
			break;
		default:
			resultView.UpdateResult(false, null, null);
			break;
		}
		// The play count is raised first, so the check below sees 1 on the level's first play.
		GameSettings.AddLevelPlayCount(selected.Id);
		GameSettings.SetLevelMedal(selected, medalCount);
		TaskInfoModel.CompleteTask4Level(selected, TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.equal.ToString(), TaskInfo.TypeEnum.medal_amount.ToString(), medalCount);
		TaskInfoModel.CompleteTask4Level(selected, TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), TaskInfo.TypeEnum.n2o_distance.ToString(), hero.Player.n2oDistance);
		TaskInfoModel.CompleteTask4Level(selected, TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.more.ToString(), TaskInfo.TypeEnum.medal_amount.ToString(), GameSettings.CountMedal);
		if (selected.IsGuideLevel)
		{
			UMengConstant.CheckFirstEndRaceGuide();
		}
		if (GameSettings.GetLevelPlayCount(selected.Id) <= 1)
		{
			UMengConstant.OnEvent("FPS", string.Format("Race_{0}_FPS_{1}", Utils.FormatDoubleDigit(selected.Id), UMengConstant.FormatFPS()));
		}
		UMengConstant.OnEvent("Tool", string.Format("Race_{0}_N2_{1}", Utils.FormatDoubleDigit(selected.Id), hero.FormatCountN2OUse));
		UMengConstant.OnEvent("Tool", string.Format("Race_{0}_Spurt_{1}", Utils.FormatDoubleDigit(selected.Id), hero.FormatCountDashUse));
		UMengConstant.OnEvent("Tool", string.Format("Race_{0}_Magnet_{1}", Utils.FormatDoubleDigit(selected.Id), hero.FormatCountMagnetUse));
		// Control way 0 or 1 and drive view 1 or 0 each send one event; other values send none.
		if (GameSettings.ControlWay == 0)
		{
			UMengConstant.OnEvent("Drive", string.Format("Race_{0}_GS", new object[]
			{
				Utils.FormatDoubleDigit(selected.Id)
			}));
		}
		else if (GameSettings.ControlWay == 1)
		{
			UMengConstant.OnEvent("Drive", string.Format("Race_{0}_TS", new object[]
			{
				Utils.FormatDoubleDigit(selected.Id)
			}));
		}
		if (GameSettings.DriveView == 1)
		{
			UMengConstant.OnEvent("Drive", string.Format("Race_{0}_Near", new object[]
			{
				Utils.FormatDoubleDigit(selected.Id)
			}));
		}
		else if (GameSettings.DriveView == 0)
		{
			UMengConstant.OnEvent("Drive", string.Format("Race_{0}_Far", new object[]
			{
				Utils.FormatDoubleDigit(selected.Id)
			}));
		}
		bool isUpdateScore = false;
		if (isPass)
		{
			UMengConstant.FinishLevel(selected.SerialName);
			TaskInfoModel.CompleteTask4Level(selected, TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.equal.ToString(), TaskInfo.TypeEnum.level_pass.ToString(), selected.Id);
			Invoke("PlayEffectWinInvoke", 1f);
			float record = GameSettings.GetLevelRecord(selected.Id);
			// A negative stored record means none yet, e.g. -1 lets any time become the record;
			// otherwise only a lower time replaces it.
			if (hero.Time < record || record < 0f)
			{
				GameSettings.SetLevelRecord(selected.Id, hero.Time);
				isUpdateScore = true;
			}
			// First-pass bookkeeping runs only for racing levels whose first-pass value is -1, and
			// it unlocks the next level.
			if (selected.IsRacingLevel && GameSettings.GetLevelFirstPass(selected.Id) == -1)
			{
				UMengConstant.CheckFirstPassRace(selected, medalCount);
				GameSettings.AnyRaceLevelPassed = 1;
				if (selected.Id > GameSettings.MaxRaceLevelPassed)
				{
					GameSettings.MaxRaceLevelPassed = selected.Id;
				}
				LevelInfoModel.UnlockNextLevel();
				if (selected.IsCareerLevel)
				{
					GameSettings.AddNormalLevelPassCount();
					UMengConstant.CheckFirstPassRaceNormalAll();
				}
				else if (selected.IsSpecialLevel)
				{
					GameSettings.AddSpecialLevelPassCount();
					UMengConstant.CheckFirstPassRaceSpecialAll();
				}
				UMengConstant.CheckFirstPassRaceAll();
			}
		}
		else
		{
			UMengConstant.FailLevel(selected.SerialName);
		}
		resultView.UpdateRecord(isUpdateScore);
		// Filled last because ResultInfo derives CoinRank and CoinBreak from these values.
		resultInfo.CountMedal = medalCount;
		resultInfo.Rank = hero.Rank;
		resultInfo.IsBreakRecord = isUpdateScore;
		resultInfo.CountCoinPickup = hero.Player.coins;
	}

	protected void PlayEffectWinInvoke()
	{
		// The win effect returns its delays, which then time the win sounds.
		float[] delays = ParticleConstant.ShowEffectWin(resultView.parentPan, resultView.imgTitle.gameObject);
		resultView.PlaySoundWin(delays);
	}

	private void UpdateResult4Rank(LevelInfo levelInfo)
	{
		// A lower rank is better, so CheckResult4Less applies, e.g. gold 1, silver 2, copper 3 and
		// rank 2 give two medals.
		CheckResult4Less(levelInfo, hero, hero.Rank);
		resultView.UpdateResult(isPass, string.Format(i18n.GetString(329), hero.Rank), string.Format(i18n.GetString(330), levelInfo.ConditionPass));
	}

	private void UpdateResult4Time(LevelInfo levelInfo)
	{
		CheckResult4Less(levelInfo, hero, hero.Time);
		string descCondition;
		// The finish time is shown only when IsPassSketchy holds; otherwise a fixed string is
		// used.
		if (hero.IsPassSketchy)
		{
			descCondition = string.Format(i18n.GetString(331), Utils.ConvertTime2String(hero.Time));
		}
		else
		{
			descCondition = i18n.GetString(332);
		}
		resultView.UpdateResult(isPass, descCondition, string.Format(i18n.GetString(333), Utils.ConvertTime2String(levelInfo.ConditionPass)));
	}

	private void UpdateResult4Impact(LevelInfo levelInfo)
	{
		CheckResult4More(levelInfo, hero, hero.Player.destoryCars);
		resultView.UpdateResult(isPass, string.Format(i18n.GetString(334), hero.Player.destoryCars), string.Format(i18n.GetString(335), levelInfo.ConditionPass));
	}

	private void UpdateResult4Coin(LevelInfo levelInfo)
	{
		CheckResult4More(levelInfo, hero, hero.Player.coins);
		resultView.UpdateResult(isPass, string.Format(i18n.GetString(336), hero.Player.coins), string.Format(i18n.GetString(337), levelInfo.ConditionPass));
	}

	private void UpdateResult4Survivor(LevelInfo levelInfo)
	{
		CheckResult4More(levelInfo, hero, hero.Player.lifeCount);
		// Lives are shown capped at 3, while grading uses the actual count.
		resultView.UpdateResult(isPass, string.Format(i18n.GetString(338), (hero.Player.lifeCount <= 3) ? hero.Player.lifeCount : 3), string.Format(i18n.GetString(339), levelInfo.ConditionPass));
	}

	private void UpdateResult4Drift(LevelInfo levelInfo)
	{
		CheckResult4More(levelInfo, hero, hero.Player.driftDistance);
		resultView.UpdateResult(isPass, string.Format(i18n.GetString(340), Mathf.RoundToInt(hero.Player.driftDistance)), string.Format(i18n.GetString(341), levelInfo.ConditionPass));
	}

	private void CheckResult4Less(LevelInfo levelInfo, ItemPlayerResultWidget register, int result)
	{
		// Without IsPassSketchy the race fails with no medals. Tiers are tried gold, silver, then
		// copper, and a threshold of 0 or less disables its tier. For example, gold 0, silver 5,
		// copper 8 and result 4 give two medals.
		if (register.IsPassSketchy)
		{
			if (levelInfo.ConditionGold > 0 && result <= levelInfo.ConditionGold)
			{
				isPass = true;
				medalCount = 3;
			}
			else if (levelInfo.ConditionSilver > 0 && result <= levelInfo.ConditionSilver)
			{
				isPass = true;
				medalCount = 2;
			}
			else if (levelInfo.ConditionCopper > 0 && result <= levelInfo.ConditionCopper)
			{
				isPass = true;
				medalCount = 1;
			}
			else
			{
				isPass = false;
				medalCount = 0;
			}
		}
		else
		{
			isPass = false;
			medalCount = 0;
		}
	}

	private void CheckResult4More(LevelInfo levelInfo, ItemPlayerResultWidget register, int result)
	{
		// Same tier order for at-least goals, e.g. gold 30, silver 20, copper 10 and result 25
		// give two medals.
		if (register.IsPassSketchy)
		{
			if (levelInfo.ConditionGold > 0 && result >= levelInfo.ConditionGold)
			{
				isPass = true;
				medalCount = 3;
			}
			else if (levelInfo.ConditionSilver > 0 && result >= levelInfo.ConditionSilver)
			{
				isPass = true;
				medalCount = 2;
			}
			else if (levelInfo.ConditionCopper > 0 && result >= levelInfo.ConditionCopper)
			{
				isPass = true;
				medalCount = 1;
			}
			else
			{
				isPass = false;
				medalCount = 0;
			}
		}
		else
		{
			isPass = false;
			medalCount = 0;
		}
	}

	/// <summary>
	/// Float overload of the at-most grading, picked by the compiler when the argument is a float.
	/// </summary>
	private void CheckResult4Less(LevelInfo levelInfo, ItemPlayerResultWidget register, float result)
	{
		if (register.IsPassSketchy)
		{
			if (levelInfo.ConditionGold > 0 && result <= levelInfo.ConditionGold)
			{
				isPass = true;
				medalCount = 3;
			}
			else if (levelInfo.ConditionSilver > 0 && result <= levelInfo.ConditionSilver)
			{
				isPass = true;
				medalCount = 2;
			}
			else if (levelInfo.ConditionCopper > 0 && result <= levelInfo.ConditionCopper)
			{
				isPass = true;
				medalCount = 1;
			}
			else
			{
				isPass = false;
				medalCount = 0;
			}
		}
		else
		{
			isPass = false;
			medalCount = 0;
		}
	}

	/// <summary>
	/// Float overload of the at-least grading, with the same tier rules.
	/// </summary>
	private void CheckResult4More(LevelInfo levelInfo, ItemPlayerResultWidget register, float result)
	{
		if (register.IsPassSketchy)
		{
			if (levelInfo.ConditionGold > 0 && result >= levelInfo.ConditionGold)
			{
				isPass = true;
				medalCount = 3;
			}
			else if (levelInfo.ConditionSilver > 0 && result >= levelInfo.ConditionSilver)
			{
				isPass = true;
				medalCount = 2;
			}
			else if (levelInfo.ConditionCopper > 0 && result >= levelInfo.ConditionCopper)
			{
				isPass = true;
				medalCount = 1;
			}
			else
			{
				isPass = false;
				medalCount = 0;
			}
		}
		else
		{
			isPass = false;
			medalCount = 0;
		}
	}

	public void ShowViewAfterResult()
	{
		GuideConstant.FinishGuideOne();
		bool showGift = true;
		if (isPass)
		{
			// A pass makes Back claim the award and enables the buttons. A superpack gift not yet
			// got opens from the super gift button's position.
			delBack = new UIEventListener.VoidDelegate(GetAward);
			resultView.EnableAllButton();
			if (showGift && GiftInfoModel.NeedShowGift(resultInfo.LevelInfo, false))
			{
				GiftInfo giftInfoById = GiftInfoModel.GetGiftInfoById(resultInfo.LevelInfo.GiftId.Value);
				if (giftInfoById != null && giftInfoById.Type.Equals(GiftInfo.TypeEnum.superpack.ToString()) && !giftInfoById.IsGot)
				{
					resultView.Show4Gift();
					resultView.btnSuperGift.Show();
					GiftController.Create(null, this, null, giftInfoById, null, resultView.mask.depth, new UIEventListener.VoidDelegate(resultView.Hide4Gift), new UIEventListener.VoidDelegate(resultView.Hide4Gift), resultView.btnSuperGift.transform.localPosition, null, true);
				}
			}
			// Battle wins are counted, and the result is uploaded only when RefreshLevelResult
			// returns true.
			if (resultInfo.LevelInfo.IsBattleLevel)
			{
				GameSettings.AddCountLevelWin(resultInfo.LevelInfo);
				if (GameSettings.RefreshLevelResult(resultInfo.LevelInfo, hero.Score, hero.Time, false))
				{
					ResultUploadController.Create(this, resultInfo.LevelInfo, hero);
				}
			}
		}
		else
		{
			delBack = new UIEventListener.VoidDelegate(SelectLevel);
			if (resultInfo.LevelInfo.IsBattleLevel)
			{
				GameSettings.AddCountLevelLose(resultInfo.LevelInfo);
			}
			if (showGift)
			{
				if (GiftInfoModel.NeedShowGift(resultInfo.LevelInfo, false))
				{
					resultView.Show4Gift();
					Vector3? originPosition = null;
					GiftInfo giftInfoById = GiftInfoModel.GetGiftInfoById(resultInfo.LevelInfo.GiftId.Value);
					// An already-got superpack returns here, before the offer opens and before
					// EnableAllButton. Other gift types open with no origin position.
					if (giftInfoById != null && giftInfoById.Type.Equals(GiftInfo.TypeEnum.superpack.ToString()))
					{
						if (giftInfoById.IsGot)
						{
							return;
						}
						resultView.btnSuperGift.Show();
						originPosition = resultView.btnSuperGift.transform.localPosition;
					}
					GiftController.Create(null, this, null, giftInfoById, null, resultView.mask.depth, new UIEventListener.VoidDelegate(resultView.Hide4Gift), new UIEventListener.VoidDelegate(resultView.Hide4Gift), originPosition, null, true);
					resultView.EnableAllButton();
				}
				else
				{
					// With no gift to show, the view switches to its loss layout for this level.
					resultView.ShowViewAfterLose(resultInfo.LevelInfo);
				}
			}
		}
	}

	public void SpecialGiftConfirm(GameObject button)
	{
		if (GiftInfoModel.NeedShowGift(resultInfo.LevelInfo, false))
		{
			Vector3? originPosition = null;
			GiftInfo giftInfoById = GiftInfoModel.GetGiftInfoById(resultInfo.LevelInfo.GiftId.Value);
			// A superpack opens from the super gift button's position; other types pass no origin.
			if (giftInfoById != null && giftInfoById.Type.Equals(GiftInfo.TypeEnum.superpack.ToString()))
			{
				resultView.btnSuperGift.Show();
				originPosition = resultView.btnSuperGift.transform.localPosition;
			}
			GiftController.Create(null, this, null, giftInfoById, null, resultView.mask.depth, new UIEventListener.VoidDelegate(resultView.Hide4Gift), new UIEventListener.VoidDelegate(resultView.Hide4Gift), originPosition, null, true);
			resultView.EnableAllButton();
		}
	}

	public void SpecialGiftCancel(GameObject button)
	{
		// Cancelling takes the same path as confirming.
		SpecialGiftConfirm(button);
	}

	public override void Back(GameObject button)
	{
		delBack(button);
	}

	public static AbstractController Create(RaceRegister[] registers)
	{
		// Instantiating runs Awake first, so Init below finds resultView already set.
		GameObject gameObject = UnityEngine.Object.Instantiate(Resources.Load("Prefab/View/ViewResult")) as GameObject;
		gameObject.GetComponent<ResultController>().Init(registers);
		return gameObject.GetComponent<ResultController>();
	}

	public ResultView ResultView
	{
		get
		{
			return resultView;
		}
	}
}
