/*
 * Holds one level's reward data: a result award scaled for each medal rank, a record-break award,
 * a default coin amount, and normal and special treasure groups looked up through
 * TreasureInfoModel. Random treasure properties pick one entry from a group by weighted chance.
 * The parameterless constructor leaves the arrays unset or zeroed until the properties assign
 * them.
 */
using UnityEngine;
using System;

public class AwardInfo
{
	public const float RATIO_GOLD = 1.0f;
	public const float RATIO_SILVER = 0.7f;
	public const float RATIO_COPPER = 0.5f;
	
	private int levelId;
	/// <summary>
	/// Sized by RankEnum._MAX, but the constructor fills only the gold, silver and copper slots;
	/// any other slot stays 0.
	/// </summary>
	private int[] award2ResultArray = new int[(int)RankInfo.RankEnum._MAX];
	private int award2BreakRecord;
	private TreasureInfo[] normalTreasureArray;
	private TreasureInfo[] specialTreasureArray;
	private int defaultAwardCoin;
	
	///////////////////////////////////////////////////////////////////////////
	
	public AwardInfo() {}
	
	public AwardInfo(int levelId, int award2Result, int award2BreakRecord, string normalTreasureGroup, string specialTreasureGroup, int defaultAwardCoin)
	{
		this.levelId = levelId;
		// Example: an award2Result of 10 gives gold 10, silver 7 and copper 5. The int cast
		// truncates any fraction.
		award2ResultArray[(int)RankInfo.RankEnum.gold] = (int)(award2Result * RATIO_GOLD);
		award2ResultArray[(int)RankInfo.RankEnum.silver] = (int)(award2Result * RATIO_SILVER);
		award2ResultArray[(int)RankInfo.RankEnum.copper] = (int)(award2Result * RATIO_COPPER);
		this.award2BreakRecord = award2BreakRecord;
		normalTreasureArray = TreasureInfoModel.GetTreasureArray(normalTreasureGroup);
		specialTreasureArray = TreasureInfoModel.GetTreasureArray(specialTreasureGroup);
		this.defaultAwardCoin = defaultAwardCoin;
	}
	
	///////////////////////////////////////////////////////////////////////////
	
	public int GetAward2Result (int rank)
	{
		// rank is used directly as an index into the RankEnum-sized array, so an out-of-range
		// value throws.
		return award2ResultArray[rank];
	}
	
	///////////////////////////////////////////////////////////////////////////
	
	public TreasureInfo RandomNormalTreasure
	{ 
		get 
		{ 
			return GetRandomTreasure(normalTreasureArray); 
		}
	}
	
	public TreasureInfo RandomSpecialTreasure
	{ 
		get 
		{ 
			return GetRandomTreasure(specialTreasureArray); 
		}
	}
	
	private TreasureInfo GetRandomTreasure(TreasureInfo[] array)
	{
		// The int overload of Range excludes its maximum, so this draws 1 to 100.
		int random = UnityEngine.Random.Range(1, 101);
		int sum = 0;
		
		// Ratio values act as cumulative weights. With ratios 30, 50 and 20, a draw of 45 passes
		// the first entry (sum 30) and picks the second (sum 80).
		for (int i = 0; i < array.Length; i++)
		{
			sum += array[i].Ratio;
			if (random <= sum)
			{
				return array[i];
			}
		}
		
		// Reached when the draw exceeds the total of all Ratio values, for example with an empty
		// group.
		return null;
	}
	
	///////////////////////////////////////////////////////////////////////////
		
	public int LevelId
	{
		get{ return levelId; }
		set{ levelId = value; }
	}
	
	public int[] Award2ResultArray
	{
		get{ return award2ResultArray; }
		set{ award2ResultArray = value; }
	}
	
	public int Award2BreakRecord
	{
		get{ return award2BreakRecord; }
		set{ award2BreakRecord = value; }
	}
	
	public TreasureInfo[] NormalTreasureArray
	{
		get{ return normalTreasureArray; }
		set{ normalTreasureArray = value; }
	}
	
	public TreasureInfo[] SpecialTreasureArray
	{
		get{ return specialTreasureArray; }
		set{ specialTreasureArray = value; }
	}
	
	public int DefaultAwardCoin
	{
		get{ return defaultAwardCoin; }
		set{ defaultAwardCoin = value; }
	}
}
