/*
 * Holds one level's configuration as passed to the constructor, plus runtime state that
 * UpdateState fills from GameSettings and the model classes. That state covers lock and medal
 * status, the new flag, the trimmed player array, and the chapter, mode and car lookups. Display
 * helpers build localized text from i18n string ids for pass conditions, car limits and direction.
 * Members that read ModeInfo or CarInfo need UpdateState to have run first, or SetTestCar for the
 * car. PlayerList lazily turns playerArray into VehicleInfo entries, and CreatePlayerList4Battle
 * replaces that array and rebuilds the list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LevelInfo
{
    public enum CoinQuantityEnum
    {
        UNKNOWN = 0,
        COIN_NONE = 1,
        COIN_FEW = 2,
        COIN_MUCH = 3
    }

    public enum LevelModeEnum
    {
        guide = 0,
        career = 1,
        special = 2,
        test = 3,
        battle = 4
    }

    public enum MedalRankEnum
    {
        gold = 0,
        silver = 1,
        copper = 2
    }

	// number variable
	private int id;
	private int chapterId;
	private string belong; // makieData
	private int nameMapId;
	private string mapId; // makieData
	private string mapImg;
	private int difficulty;
	private int modeId; // makieData
	private int conditionGold;
	private int conditionSilver;
	private int conditionCopper;
	private int timeLimit; // makieData
	private int propId; // makieData
	private int trafficId; // makieData

	private int coinQuantity; // makie原输入格式：COIN_NONE,COIN_FEW,COIN_MUCH

	private bool isDirectionPositive;
	private int round;
	private bool isCarLimit;
	private int carId;
	private int countPlayer;
	private float ratioAI;
	private float ratioTime;
	private int? giftId;

	// object variable
	private AwardInfo awardInfo;

	private string serialNum;
	private bool isNew;
	private bool lockedLevel;
	private int countMedal;
	private PlayerInfo[] playerArray;
	private List<VehicleInfo> playerList;

	private ChapterInfo chapterInfo;
	private ModeInfo modeInfo;
	private CarInfo carInfo;

    public EntityRaceInfo RaceOfBattleInfo { get; set; }

	public LevelInfo(int id, int? chapterId, string belong, int nameMapId, string mapId, string mapImg, int difficulty, int modeId,
			int conditionGold, int conditionSilver, int conditionCopper, int timeLimit, int propId, int trafficId, string coinQuantityStr,
			bool isDirectionPositive, int round, bool isCarLimit, int? carId, int countPlayer, float ratioAI, float ratioTime, int? giftId)
	{
		this.id = id;
		// A missing chapter id or car id is stored as -1. SerialName and SetSerialNum treat a
		// negative chapter id as a level outside any chapter.
		this.chapterId = chapterId.HasValue ? chapterId.Value : -1;
		this.belong = belong;
		this.nameMapId = nameMapId;
		this.mapId = mapId;
		this.mapImg = mapImg;
		this.difficulty = difficulty;
		this.modeId = modeId;
		this.conditionGold = conditionGold;
		this.conditionSilver = conditionSilver;
		this.conditionCopper = conditionCopper;
		this.timeLimit = timeLimit;
		this.propId = propId;
		this.trafficId = trafficId;

		// The string must match an enum name exactly, such as "COIN_FEW". Anything else maps to
		// UNKNOWN, and a null string throws on Equals.
		if (coinQuantityStr.Equals(CoinQuantityEnum.COIN_NONE.ToString()))
		{
			coinQuantity = (int)CoinQuantityEnum.COIN_NONE;
		}
		else if (coinQuantityStr.Equals(CoinQuantityEnum.COIN_FEW.ToString()))
		{
			coinQuantity = (int)CoinQuantityEnum.COIN_FEW;
		}
		else if (coinQuantityStr.Equals(CoinQuantityEnum.COIN_MUCH.ToString()))
		{
			coinQuantity = (int)CoinQuantityEnum.COIN_MUCH;
		}
		else
		{
			coinQuantity = (int)CoinQuantityEnum.UNKNOWN;
		}

		this.isDirectionPositive = isDirectionPositive;
		this.round = round;
		this.isCarLimit = isCarLimit;
		this.carId = carId.HasValue ? carId.Value : -1;
		this.countPlayer = countPlayer;
		this.ratioAI = ratioAI;
		this.ratioTime = ratioTime;
		this.giftId = giftId;

		// Takes the first award whose LevelId matches; awardInfo stays null when none does.
		foreach (AwardInfo info in AwardInfoData.datas)
		{
			if (info.LevelId == id)
			{
				awardInfo = info;
				break;
			}
		}
	}

	public string SerialNum
	{
		get { return serialNum; }
		set { serialNum = value; }
	}

	public string SerialName
	{
		get
		{
            string tempSerial = string.Empty;
            // Example: a chapter level with SerialNum "3-4" gives "Level_3-4", and a level with
            // chapter id -1 and id 17 gives "Level_17". Before SetSerialNum runs, SerialNum is
            // null, so a chapter level yields "Level_".
            if (chapterId >= 0)
            {
                tempSerial = SerialNum;
            }
            else
            {
                tempSerial = Id.ToString();
            }
            return string.Format( "Level_{0}", tempSerial );
		}
	}

	public bool IsNew
	{
		get { return isNew; }
		set { isNew = value; }
	}

	public bool IsPass
	{
		get { return CountMedal > 0; }
	}

	public bool LockedLevel
	{
		get { return lockedLevel; }
		set { lockedLevel = value; }
	}

	public int CountMedal
	{
		get { return countMedal; }
		set { countMedal = value; }
	}

    public string GetConditionPassShow()
    {
        // ModeInfo is null until UpdateState runs. In time-attack mode the pass value is shown as
        // a time string; otherwise it is shown as a number.
        if (modeId == RaceMode.MODE_TIMEATTACK)
        {
            return string.Format(i18n.GetString(ModeInfo.DescId), Utils.ConvertTime2String(ConditionPass));
        }
        else
        {
            return string.Format(i18n.GetString(ModeInfo.DescId), ConditionPass);
        }
    }

    public string GetConditionShow(int condition)
    {
        // A negative condition, or a mode id outside 0 to 5, yields an empty string. Mode 1
        // formats the value as a time.
        if (condition >= 0)
        {
            switch (modeId)
            {
                case 0: // <0:获得{0}奖杯,job>
                    return string.Format(i18n.GetString(243), condition);
                case 1: // <0:通关时间小于{0},job>
                    return string.Format(i18n.GetString(244), Utils.ConvertTime2String(condition));
                case 2: // <0:超车数大于{0}辆,job>
                    return string.Format(i18n.GetString(245), condition);
                case 3: // <0:规定时间后处于第{0}名,job>
                    return string.Format(i18n.GetString(246), condition);
                case 4: // <0:换油大于{0}次,job>
                    return string.Format(i18n.GetString(247), condition);
                case 5: // <0:行驶距离大于{0}米,job>
                    return string.Format(i18n.GetString(248), condition);
                default:
                    return string.Empty;
            }
        }
        return string.Empty;
    }

    public string GetConditionShowByIndex(int medalIndex)
    {
		int condition = -1;
		// Index 0 reads gold, 1 reads silver and 2 reads copper. Any other index gives -1, so
		// GetConditionShow returns an empty string.
		switch (medalIndex)
		{
			case (int)LevelInfo.MedalRankEnum.gold:
				condition = conditionGold;
				break;
			case (int)LevelInfo.MedalRankEnum.silver:
				condition = conditionSilver;
				break;
			case (int)LevelInfo.MedalRankEnum.copper:
				condition = conditionCopper;
				break;
			default:
				condition = -1;
				break;
		}
        return GetConditionShow(condition);
    }

    public string GetCarLimitShow()
    {
        string carLimit = null;
        if (isCarLimit)
        {
            carLimit = i18n.GetString(257); // <0:仅限使用:,job>
        }
        else
        {
            carLimit = i18n.GetString(256); // <0:推荐使用:,job>
        }
        // carInfo is only set by UpdateState or SetTestCar, so this must be called after one of
        // them.
        return carLimit + i18n.GetString(carInfo.NameId);
    }

	public void UpdateState(string belongPre, bool isLockedPre)
	{
		LockedLevel = GameSettings.GetLevelLocked(this, belongPre, isLockedPre);
		// The medal count is read by id from GameSettings, and IsPass becomes true once it is
		// above zero.
		CountMedal = GameSettings.GetLevelMedal(Id);
		IsNew = GameSettings.GetLevelNew(this);
		PlayerInfo[] tempPlayerList = PlayerInfoModel.GetPlayerList(Id);
		// playerArray holds at most countPlayer entries. With countPlayer 3 and five configured
		// players the first three are kept; with two configured players both are kept.
		if (countPlayer >= tempPlayerList.Length)
		{
			playerArray = tempPlayerList;
		}
		else
		{
			playerArray = new PlayerInfo[countPlayer];
			for (int index = 0; index < countPlayer; index++)
			{
				playerArray[index] = tempPlayerList[index];
			}
		}

		ChapterInfo = LevelInfoModel.GetChapterInfoById(ChapterId);
		ModeInfo = ModeInfoModel.GetModeInfo(ModeId);
		carInfo = CarInfoModel.GetCarInfo(CarId);
		// When the level's chapter is unlocked, the first level in that chapter is unlocked as
		// well.
		if (chapterInfo != null && !chapterInfo.Locked)
        {
            GameSettings.UnlockLevel(LevelInfoModel.GetChapterArray(ChapterId)[0]);
		}
	}

	public void SetTestCar(CarInfo carInfo)
	{
		isCarLimit = true;
        // Forces the car limit on and replaces both the car id and the cached CarInfo, so
        // GetCarLimitShow shows the test car.
        CarId = carInfo.Id;
        this.carInfo = carInfo;
	}

	public void SetSerialNum(int indexParent, int indexChild)
	{
		if ( ChapterId >= 0 )
		{
            // Example: indexParent 2 and indexChild 5 give "2-5" for a chapter level and "0-5" for
            // a level without a chapter.
            SerialNum = string.Format("{0}-{1}", indexParent, indexChild);
		}
		else
		{
            SerialNum = string.Format("{0}-{1}", 0, indexChild);
		}
	}

	public int ConditionPass
	{
		get
		{
			// Returns the first positive threshold in copper, silver, gold order, or 0 if none is
			// positive. For example, copper 0, silver 90 and gold 60 give 90.
			if (ConditionCopper > 0)
			{
				return ConditionCopper;
			}
			else if (ConditionSilver > 0)
			{
				return ConditionSilver;
			}
			else if (ConditionGold > 0)
			{
				return ConditionGold;
			}
			else
			{
				return 0;
			}
		}
    }

    public int Id
    {
        get { return id; }
        set { id = value; }
    }

    public int ChapterId
    {
        get { return chapterId; }
        set { chapterId = value; }
    }

    public string Belong
    {
        get { return belong; }
        set { belong = value; }
    }

    public bool IsRacingLevel
    {
        get { return IsCareerLevel || IsSpecialLevel; }
    }

    public bool IsCareerLevel
    {
        // Belong is compared with the enum name, such as "career", and the comparison is
        // case-sensitive. A null Belong throws here and in the other level-type checks.
        get { return Belong.Equals(LevelInfo.LevelModeEnum.career.ToString()); }
    }

    public bool IsSpecialLevel
    {
        get { return Belong.Equals(LevelInfo.LevelModeEnum.special.ToString()); }
    }

    public bool IsGuideLevel
    {
        get { return Belong.Equals(LevelInfo.LevelModeEnum.guide.ToString()); }
    }

    public bool IsTestLevel
    {
        get { return Belong.Equals(LevelInfo.LevelModeEnum.test.ToString()); }
    }

    public bool IsBattleLevel
    {
        get { return Belong.Equals(LevelInfo.LevelModeEnum.battle.ToString()); }
    }

    public int NameMapId
    {
        get { return nameMapId; }
        set { nameMapId = value; }
    }

    public string MapId
    {
        get { return mapId; }
        set { mapId = value; }
    }

    public string MapImg
    {
        get { return mapImg; }
        set { mapImg = value; }
    }

    public int Difficulty
    {
        get { return difficulty; }
        set { difficulty = value; }
    }

    public int ModeId
    {
        get { return modeId; }
        set { modeId = value; }
    }

    public int ConditionGold
    {
        get { return conditionGold; }
        set { conditionGold = value; }
    }

    public int ConditionSilver
    {
        get { return conditionSilver; }
        set { conditionSilver = value; }
    }

    public int ConditionCopper
    {
        get { return conditionCopper; }
        set { conditionCopper = value; }
    }

    public int TimeLimit
    {
        get { return timeLimit; }
        set { timeLimit = value; }
    }

    public int PropId
    {
        get { return propId; }
        set { propId = value; }
    }

    public int TrafficId
    {
        get { return trafficId; }
        set { trafficId = value; }
    }

    public int CoinQuantity
    {
        get { return coinQuantity; }
        set { coinQuantity = value; }
    }

    public bool IsDirectionPositive
    {
        get { return isDirectionPositive; }
        set { isDirectionPositive = value; }
    }

    public int Round
    {
        get { return round; }
        set { round = value; }
    }

    public bool IsCarLimit
    {
        get { return isCarLimit; }
        set { isCarLimit = value; }
    }

    public int CarId
    {
        get { return carId; }
        set { carId = value; }
    }

    public int CountPlayer
    {
        get { return countPlayer; }
        set { countPlayer = value; }
    }

    public float RatioAI
    {
        get { return ratioAI; }
        set { ratioAI = value; }
    }

    public float RatioTime
    {
        get { return ratioTime; }
        set { ratioTime = value; }
    }

    public int? GiftId
    {
        get { return giftId; }
        set { giftId = value; }
    }

	public AwardInfo AwardInfo
	{
		get { return awardInfo; }
	}

    public string DirectionAndRound
	{
		get
		{
			// Joins the direction text, a separator string and the formatted round count into one
			// line.
			return (IsDirectionPositive ? i18n.GetString(249) : i18n.GetString(250))
				+ i18n.GetString(563) + string.Format(i18n.GetString(251), Round);
		}
	}

	public PlayerInfo[] PlayerArray
	{
		get { return playerArray; }
		set { playerArray = value; }
	}

    /// <summary>
    /// The field is static, so all LevelInfo instances share it. CreatePlayerList4Battle replaces
    /// it on each call, so names are kept unique only within one battle list.
    /// </summary>
    private static List<string> randomNameList;

    public List<VehicleInfo> PlayerList
	{
		get
		{
			// The list is built once from playerArray and then cached. playerArray must first be
			// set by UpdateState or CreatePlayerList4Battle.
			if (playerList == null)
			{
				// 统计所有不同的id
				Dictionary<int, int> carCountDictionary = new Dictionary<int, int>();

				playerList = new List<VehicleInfo>();
				foreach (var playerInfo in playerArray)
				{
					// 如果没有配置每辆车不同的皮肤，则每辆相同车的皮肤依次进行切换
					if (playerInfo.CarInfo.PaintCurrent == null)
					{
						int carId = playerInfo.CarInfo.Id;
						PaintInfo[] paintArray = PaintInfoModel.GetPaintList(carId);

						if (carCountDictionary.ContainsKey(carId))
						{
							// The first player with a given car gets paint 0, the next gets paint
							// 1, and so on, wrapping to 0 at the paint count. For example, three
							// players on a car with two paints get 0, 1, 0.
							carCountDictionary[carId]++;
						}
						else
						{
							carCountDictionary.Add(carId, 0);
						}
						if (carCountDictionary[carId] >= paintArray.Length)
						{
							carCountDictionary[carId] = 0;
						}

						playerInfo.CarInfo.PaintCurrent = paintArray[carCountDictionary[carId]];
					}

					playerList.Add(new VehicleInfo(false, playerInfo.Name,
							playerInfo.ImgHead, playerInfo.CarInfo, playerInfo.Intelligent));
				}
			}

            // Paint is refreshed on every read, whether or not the list was just built.
            foreach ( var playerInfo in playerList )
            {
                playerInfo.UpdateCarPaint();
            }

			return playerList;
		}
	}

    public void CreatePlayerList4Battle( EntityPlayerInfo[] battlePlayerArray )
    {
        List<PlayerInfo> tempList = new List<PlayerInfo>();
        randomNameList = new List<string>();
        for( int i = 0; i < battlePlayerArray.Length; i++ )
        {
            // Each converted player gets a 1-based position among the players kept so far. A null
            // conversion is skipped and does not use up a position.
            PlayerInfo playerInfo = battlePlayerArray[i].Convert2PlayerInfo( tempList.Count + 1 );
            if ( playerInfo != null )
            {
                if ( string.IsNullOrEmpty( playerInfo.Name ) )
                {
                    playerInfo.Name = UserInfoModel.GetRandomName();
                    // Draws again until the name is not already used in this call.
                    while ( randomNameList.Contains( playerInfo.Name ) )
                    {
                        playerInfo.Name = UserInfoModel.GetRandomName();
                    }
                    randomNameList.Add( playerInfo.Name );
                }
                tempList.Add( playerInfo );
            }
        }
        // 否则导致 PlayerList 属性中因playerList为null而重复生成
        playerArray = tempList.ToArray();
        // Reading PlayerList right after clearing the cache builds the VehicleInfo list at once
        // from the new playerArray and assigns paints.
        playerList = null;
        playerList = PlayerList;
    }

	public ChapterInfo ChapterInfo
	{
		get { return chapterInfo; }
		set { chapterInfo = value; }
	}

	public ModeInfo ModeInfo
	{
		get { return modeInfo; }
		set { modeInfo = value; }
	}

	public CarInfo CarInfo
	{
		get { return carInfo; }
	}
}
