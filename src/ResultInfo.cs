/// <summary>
/// Carries one race's outcome from the result screen to the after-win screen. CoinRank asks the
/// level's award info for the payout at index 3 minus the medal count, so 3 medals give index 0 and
/// 1 medal gives index 2. CoinBreak pays the record bonus only when a record was broken. Both
/// return 0 without award info.
/// </summary>
public class ResultInfo
{
	private LevelInfo levelInfo;
	private int countMedalOld;
	private int countMedal;
	private int rank;
	private bool isBreakRecord;
	private int countCoinPickup;

	public int CoinRank
	{
		get
		{
			if (levelInfo.AwardInfo != null)
			{
				return levelInfo.AwardInfo.GetAward2Result(3 - countMedal);
			}
			return 0;
		}
	}

	public int CoinBreak
	{
		get
		{
			if (isBreakRecord && levelInfo.AwardInfo != null)
			{
				return levelInfo.AwardInfo.Award2BreakRecord;
			}
			return 0;
		}
	}

	public LevelInfo LevelInfo
	{
		get
		{
			return levelInfo;
		}
		set
		{
			levelInfo = value;
		}
	}

	public int CountMedalOld
	{
		get
		{
			return countMedalOld;
		}
		set
		{
			countMedalOld = value;
		}
	}

	public int CountMedal
	{
		get
		{
			return countMedal;
		}
		set
		{
			countMedal = value;
		}
	}

	public int Rank
	{
		get
		{
			return rank;
		}
		set
		{
			rank = value;
		}
	}

	public bool IsBreakRecord
	{
		get
		{
			return isBreakRecord;
		}
		set
		{
			isBreakRecord = value;
		}
	}

	public int CountCoinPickup
	{
		get
		{
			return countCoinPickup;
		}
		set
		{
			countCoinPickup = value;
		}
	}
}
