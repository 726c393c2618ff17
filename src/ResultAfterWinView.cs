/*
 * Runs the reward screen shown after a won race: it trims the medal row, credits and animates the
 * coin award, and lays out treasure chests to open. Init credits the full coin total at once, then
 * schedules coin rows with Invoke. Each row updates coinCount, and IncreaseCoin retargets the
 * counter that Update tweens. When the level has award info, the buttons stay hidden until every
 * earned chest reports back through CheckTreasureAllOpened. The guide methods disable every chest,
 * then an invoked method enables them again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ResultAfterWinView : AbstractView
{
	private const float DURATION_COIN = 1f;
	private float elapsed;
	/// <summary>
	/// Non-null while a tween is running; Update clears it when the tween ends, which stops the
	/// per-frame label updates.
	/// </summary>
	private int? coinStart;
	/// <summary>
	/// coinOffset is coinFinal minus coinStart, coinFinal is the value shown when the tween ends,
	/// and coinCount is the running sum of the rows shown so far.
	/// </summary>
	private int coinOffset;
	private int coinFinal;
	private int coinCount;
	private ResultInfo resultInfo;
	private int countCoinTotal;
	private int countTreasureOpened;
	private List<ItemResultAwardTreasureWidget> treasureNormalList;
	private ItemResultAwardTreasureWidget treasureSpecial;
	public GameObject panel;
	public UITexture mask;
	public UILabel labelTitle;
	public UILabel labelItemMedal;
	public List<GameObject> medalList;
	public UILabel labelCondition;
	public UILabel labelItemCoin;
	public UILabel labelCoin;
	public GameObject panCoinList;
	public GameObject panTreasure;
	public LabelButtonWidget btnMain;
	public LabelButtonWidget btnContinue;
	public UIEventListener.VoidDelegate delMain;
	public UIEventListener.VoidDelegate delContinue;
	public Constant.VoidVoidDelegate delNormalTreasureAllOpened;

	

	private void Awake()
	{
		labelTitle.text = i18n.GetString(344);
		labelItemMedal.text = i18n.GetString(345);
		labelItemCoin.text = i18n.GetString(349);
		btnMain.SetLabel(357);
		btnContinue.SetLabel(i18n.GetString(358));
		// With sound off, the medal objects' audio sources are muted; the unearned medals are
		// destroyed later in UpdateMedal.
		if (GameSettings.SoundSwitch == 0)
		{
			foreach (GameObject current in medalList)
			{
				current.GetComponent<AudioSource>().volume = 0f;
			}
		}
	}

	private void Start()
	{
	}

	private void Update()
	{
		if (coinStart.HasValue)
		{
			elapsed += Time.deltaTime;
			// Linear tween, e.g. start 100, offset 50 and elapsed 0.4 s give 120; once a second
			// has passed, the exact target is shown and the tween resets.
			if (elapsed < DURATION_COIN)
			{
				labelCoin.text = Mathf.RoundToInt(Easing.Linear(elapsed, this.coinStart.Value, this.coinOffset, DURATION_COIN)).ToString();
			}
			else
			{
				labelCoin.text = this.coinFinal.ToString();
				this.elapsed = 0f;
				this.coinStart = null;
			}
		}
	}

	/// <summary>
	/// delMain and delContinue are read here, so they must be set before Init. The buttons are
	/// hidden only when there are chests; CheckTreasureAllOpened shows them again.
	/// </summary>
	public void Init(ResultInfo info)
	{
		resultInfo = info;
		UpdateMedal();
		UpdateCoin();
		if (resultInfo.LevelInfo.AwardInfo != null)
		{
			UpdateTreasure();
			btnMain.Hide();
			btnContinue.Hide();
		}
		btnMain.SetDelegate(delMain);
		btnContinue.SetDelegate(delContinue);
	}

	private void UpdateMedal()
	{
		int countMedal = resultInfo.CountMedal;
		// Three or more medals drop the condition hint. Otherwise every medal object from index
		// CountMedal on is destroyed, e.g. one medal leaves only medalList[0].
		if (countMedal >= 3)
		{
			UnityEngine.Object.Destroy(labelCondition.gameObject);
		}
		else
		{
			for (int i = countMedal; i < medalList.Count; i++)
			{
				UnityEngine.Object.Destroy(medalList[i]);
			}
			labelCondition.text = resultInfo.LevelInfo.GetConditionShowByIndex(0) + " " + i18n.GetString(346);
		}
	}

	private void UpdateCoin()
	{
		int coinRank = resultInfo.CoinRank;
		int coinBreak = resultInfo.CoinBreak;
		int countCoinPickup = resultInfo.CountCoinPickup;
		// The three sources are summed and scaled by the assistant bonus, e.g. (100 + 50 + 30) ×
		// 1.1 = 198. The total is credited before any animation plays.
		countCoinTotal = Mathf.RoundToInt((coinRank + coinBreak + countCoinPickup) * (1f + AssistantInfoModel.CurrentAssistantInfo.AdditionCoin));
		GameSettings.AddCountCoin(countCoinTotal);
		
		// Rows start after 0.42 s per medal, e.g. 1.26 s for three medals and at once for none.
		Invoke("UpdateCoinInvoke", 0.42f * resultInfo.CountMedal);
	}

	protected void UpdateCoinInvoke()
	{
		if (resultInfo.CoinRank > 0)
		{
			ShowResultAwardRank();
		}
		// The rank row appears at once, and each later non-zero row comes one second after the
		// previous scheduled one. For example, no record bonus but a pickup and a positive bonus
		// put pickup at 1 s and the bonus at 2 s.
		float delay = 1f;
		if (resultInfo.CoinBreak > 0)
		{
			Invoke("ShowResultAwardBreak", delay);
			delay += 1f;
		}
		if (resultInfo.CountCoinPickup > 0)
		{
			Invoke("ShowResultAwardPickup", delay);
			delay += 1f;
		}
		if (AssistantInfoModel.CurrentAssistantInfo.AdditionCoin.CompareTo(0f) > 0)
		{
			Invoke("ShowResultAwardAddition", delay);
		}
	}

	private void UpdateTreasure()
	{
		treasureNormalList = new List<ItemResultAwardTreasureWidget>();
		bool allowDrop = false;
		TreasureInfo treasureInfo = null;
		Constant.VoidVoidDelegate completeCallback = null;
		for (int i = 0; i < 3; i++)
		{
			if (i < resultInfo.CountMedal)
			{
				allowDrop = true;
				completeCallback = new Constant.VoidVoidDelegate(CheckTreasureAllOpened);
				// On non-battle levels, slots for medals already held before this race give the
				// fixed default coin award. For example, old 1 and new 3 make slot 0 fixed and
				// slots 1 and 2 random.
				if (i < resultInfo.CountMedalOld && !resultInfo.LevelInfo.IsBattleLevel)
				{
					treasureInfo = new TreasureInfo(null, null, GameData.ItemTypeEnum.coin.ToString(), resultInfo.LevelInfo.AwardInfo.DefaultAwardCoin, 100);
				}
				else
				{
					treasureInfo = resultInfo.LevelInfo.AwardInfo.RandomNormalTreasure;
				}
			}
			else
			{
				allowDrop = false;
				treasureInfo = null;
				completeCallback = null;
			}
			ItemResultAwardTreasureWidget itemResultAwardTreasureWidget = ItemResultAwardTreasureWidget.Create(base.GetComponent<ResultAfterWinController>(), this.panTreasure, i, allowDrop, treasureInfo, resultInfo.LevelInfo, completeCallback);
			// Create may return null; such slots are left out, so the list can hold fewer than
			// three.
			if (null != itemResultAwardTreasureWidget)
			{
				treasureNormalList.Add(itemResultAwardTreasureWidget);
			}
		}
		allowDrop = true;
		treasureInfo = resultInfo.LevelInfo.AwardInfo.RandomSpecialTreasure;
		completeCallback = null;
		// Slot 3 is the special chest; it gets no callback, so opening it never counts toward
		// IsTreasureAllOpened.
		treasureSpecial = ItemResultAwardTreasureWidget.Create(base.GetComponent<ResultAfterWinController>(), this.panTreasure, 3, allowDrop, treasureInfo, resultInfo.LevelInfo, completeCallback);
	}

	public bool IsTreasureAllOpened()
	{
		return countTreasureOpened >= resultInfo.CountMedal;
	}

	private void CheckTreasureAllOpened()
	{
		countTreasureOpened++;
		if (IsTreasureAllOpened())
		{
			if (GuideConstant.NeedShowGuideThree())
			{
				btnMain.Disabled(false);
				btnContinue.Disabled(false);
				ResultRewardGuide4Assistant.Create(panel, mask.depth);
			}
			else if (GiftInfoModel.NeedShowGift(resultInfo.LevelInfo, true))
			{
				btnMain.Disabled(false);
				btnContinue.Disabled(false);
				Invoke("ShowGift", 2f);
			}
			btnMain.Show();
			btnContinue.Show();
			if (delNormalTreasureAllOpened != null)
			{
				delNormalTreasureAllOpened();
			}
		}
	}

	protected void ShowGift()
	{
		GiftController.Create(null, base.GetComponent<ResultAfterWinController>(), null, GiftInfoModel.GetGiftInfoById(resultInfo.LevelInfo.GiftId.Value), null, mask.depth, null, null, null, true);
		Invoke("ShowGiftInvoke", 0.2f);
	}

	protected void ShowGiftInvoke()
	{
		btnMain.Enabled(false);
		btnContinue.Enabled(false);
	}

	private void ShowResultAwardRank()
	{
		ItemResultAwardCoinWidget.Create(panCoinList, i18n.GetString(350), resultInfo.CoinRank.ToString());
		// Assigns rather than adds, so the rank row starts the running sum that later rows add to.
		coinCount = resultInfo.CoinRank;
		IncreaseCoin();
	}

	protected void ShowResultAwardBreak()
	{
		ItemResultAwardCoinWidget.Create(panCoinList, i18n.GetString(351), resultInfo.CoinBreak.ToString());
		coinCount += resultInfo.CoinBreak;
		IncreaseCoin();
	}

	protected void ShowResultAwardPickup()
	{
		ItemResultAwardCoinWidget.Create(panCoinList, i18n.GetString(352), resultInfo.CountCoinPickup.ToString());
		coinCount += resultInfo.CountCoinPickup;
		IncreaseCoin();
	}

	protected void ShowResultAwardAddition()
	{
		ItemResultAwardCoinWidget.Create(panCoinList, i18n.GetString(353), string.Format("+{0:F1}%", AssistantInfoModel.CurrentAssistantInfo.AdditionCoin * 100f));
		// Uses the same factor and rounding as UpdateCoin, so with a positive bonus the counter
		// ends on the credited total.
		coinCount = Mathf.RoundToInt(coinCount * (1f + AssistantInfoModel.CurrentAssistantInfo.AdditionCoin));
		IncreaseCoin();
	}

	private void IncreaseCoin()
	{
		elapsed = 0f;
		// The new tween starts from the previous target rather than the digits shown, e.g. target
		// 100 and coinCount 150 give start 100 and offset 50.
		coinStart = coinFinal;
		coinFinal = coinCount;
		coinOffset = coinFinal - coinStart.Value;
	}

	public void ShowGuideResultReward(string invokeName)
	{
		foreach (ItemResultAwardTreasureWidget current in treasureNormalList)
		{
			current.Disabled();
		}
		treasureSpecial.Disabled();
		// invokeName names one of the Invoke methods below, which enable the chests after 0.5 s
		// per normal chest, e.g. 1.5 s for three.
		Invoke(invokeName, 0.5f * treasureNormalList.Count);
	}

	protected void ShowGuideResultRewardInvoke()
	{
		ResultRewardGuide.Create(panel, mask.depth);
		EnabledTreasures();
	}

	protected void ShowGuideResultReward4AssistantInvoke()
	{
		ResultRewardGuide4Assistant.Create(panel, mask.depth);
		EnabledTreasures();
	}

	protected void ShowGuideSimpleResultWinInvoke()
	{
		SimpleResultWinGuide.Create(panel, mask.depth, this, new Constant.VoidVoidDelegate(this.EnabledTreasures));
		EnabledTreasures();
	}

	protected void EnabledTreasures()
	{
		foreach (ItemResultAwardTreasureWidget current in treasureNormalList)
		{
			current.Enabled();
		}
		treasureSpecial.Enabled();
	}

	public List<ItemResultAwardTreasureWidget> TreasureNormalList
	{
		get
		{
			return treasureNormalList;
		}
	}

	public ItemResultAwardTreasureWidget TreasureSpecial
	{
		get
		{
			return treasureSpecial;
		}
	}
}
