// Stand-in for the race simulation (driving, physics, traffic): the race manager that runs a level's cars and its HUD.
// No physics: each car drives along the track from its performance values; events (crashes, traffic hits,
// coins, magnets, n2o, dashes) come from a fixed seed, so a race always runs the same way.
using System.Collections.Generic;
using UnityEngine;

public class RaceManager
{
    public const string SCENE_RACE = "Race";
    public const float LAP_LENGTH = 3600f;
    const int SEED = 20160801;
    // coins: the level's rate per second at 50 m/s, as metres; a dash: 30 m a second while it lasts
    const float COIN_SPACING = 50f;
    const float DASH_SPEED = 30f;

    public static RaceManager instance;
    public static LevelConfig levelConfig;

    public RaceUI_NGUI raceUI;
    public Checkpoints checkpoints;
    public SoundController sound = new SoundController();
    public WMCar[] cars;
    public bool running;
    private RaceResource resource = new RaceResource();
    private System.Random random = new System.Random(SEED);

    public RaceResource Resource
    {
        get { return resource; }
    }

    // hero first, then the level's AI players
    private RaceManager(VehicleInfo mainInfo, int playerCount)
    {
        cars = new WMCar[playerCount + 1];
        cars[0] = new WMCar(mainInfo, 1f);
        for (int i = 0; i < playerCount; i++)
        {
            cars[i + 1] = new WMCar(levelConfig.players[i], levelConfig.ratioAI);
        }
        resource.traffic = new TrafficManager(cars);
        if (levelConfig.mode == RaceMode.MODE_TIMEATTACK)
        {
            checkpoints = new Checkpoints(levelConfig.timeLimitation / (levelConfig.laps * Checkpoints.COUNT_PER_LAP));
        }
    }

    public static void StartLevel(LevelConfig config, VehicleInfo mainInfo, int playerCount)
    {
        levelConfig = config;
        instance = new RaceManager(mainInfo, playerCount);
        Application.LoadLevel(SCENE_RACE);
    }

    private bool IsLapRace
    {
        get { return levelConfig.mode == RaceMode.MODE_RACE || levelConfig.mode == RaceMode.MODE_TIMEATTACK; }
    }

    public void StartRace()
    {
        foreach (WMCar car in cars)
        {
            car.register.startTime = Time.time;
        }
        running = true;
    }

    // one frame of the race, called by the HUD before the mode's Update
    public void Step(float deltaTime)
    {
        foreach (WMCar car in cars)
        {
            if (!car.register.finished && car.register.lifeCount > 0)
            {
                Drive(car, deltaTime);
            }
        }
        UpdateRanks();
        if (checkpoints != null)
        {
            checkpoints.LeftTime -= deltaTime;
            if (checkpoints.LeftTime < 0f)
            {
                Finished(RaceFinishState.FinishedForTimeOut);
                return;
            }
        }
        RaceRegister hero = cars[0].register;
        if (hero.finished || hero.lifeCount <= 0)
        {
            Finished(RaceFinishState.Finished);
        }
    }

    private bool Happens(float perSecond, float deltaTime)
    {
        return random.NextDouble() < perSecond * deltaTime;
    }

    private void Drive(WMCar car, float deltaTime)
    {
        RaceRegister register = car.register;
        float limit = car.boost > 0f ? car.maxSpeed * 1.3f : car.maxSpeed;
        car.speed = Mathf.Min(limit, car.speed + car.accele * deltaTime);
        if (Happens(0.03f * (1f - car.control), deltaTime))
        {
            car.speed *= 0.3f;
            if (levelConfig.mode == RaceMode.MODE_SURVIVAL)
            {
                register.lifeCount--;
            }
        }
        if (levelConfig.mode == RaceMode.MODE_SURVIVAL && Happens(0.015f, deltaTime))
        {
            register.lifeCount++;
        }
        if (Happens(0.05f * car.crash, deltaTime))
        {
            register.destoryCars++;
            car.speed *= 0.8f;
        }
        if (levelConfig.coinQuantity > 1 && car.magnet <= 0f && Happens(0.02f, deltaTime) && UseItem(car, GameSettings.CountMagnet, GameSettings.AddCountMagnet))
        {
            register.countMagnetUse++;
            car.magnet = ItemTime(car, 5f, AssistantInfoModel.CurrentAssistantInfo.AdditionMagnet);
        }
        car.magnet -= deltaTime;
        if (car.boost <= 0f && Happens(0.1f, deltaTime) && UseItem(car, GameSettings.CountN2O, GameSettings.AddCountN2O))
        {
            register.countN2OUse++;
            car.boost = ItemTime(car, 2f, AssistantInfoModel.CurrentAssistantInfo.AdditionN2O);
        }
        if (car.dash <= 0f && Happens(0.02f, deltaTime) && UseItem(car, GameSettings.CountDash, GameSettings.AddCountDash))
        {
            register.countDashUse++;
            car.dash = ItemTime(car, 1f, AssistantInfoModel.CurrentAssistantInfo.AdditionDash);
        }
        float step = car.speed * deltaTime;
        // coins lie along the track: the further a car drives, the more it picks up
        if (Happens((car.magnet > 0f ? 1f : 0.5f) * (levelConfig.coinQuantity - 1) / COIN_SPACING, step))
        {
            register.coins++;
        }
        if (car.dash > 0f)
        {
            car.dash -= deltaTime;
            car.distance += DASH_SPEED * deltaTime;
        }
        if (car.boost > 0f)
        {
            car.boost -= deltaTime;
            register.n2oDistance += step;
        }
        register.driftDistance += step * car.control * 0.3f;
        car.distance += step;

        int checkpoint = (int)(car.distance / (LAP_LENGTH / Checkpoints.COUNT_PER_LAP));
        int last = levelConfig.laps * Checkpoints.COUNT_PER_LAP;
        if (IsLapRace && checkpoint >= last)
        {
            register.UpdateTotalTime();
            register.finished = true;
        }
        else if (checkpoint > car.checkpoint && car == cars[0] && checkpoints != null)
        {
            raceUI.raceMode.NextCheckPoint(checkpoint % Checkpoints.COUNT_PER_LAP == 0);
        }
        car.checkpoint = checkpoint;
    }

    // the hero's items last longer by the current assistant's bonuses
    private float ItemTime(WMCar car, float time, float addition)
    {
        return car == cars[0] ? time + addition : time;
    }

    // the hero spends the items of the equip screen (GameSettings), the AI players have their own
    private bool UseItem(WMCar car, int count, System.Action<int> add)
    {
        if (car != cars[0])
        {
            return true;
        }
        if (count <= 0)
        {
            return false;
        }
        add(-1);
        return true;
    }

    // by distance, cars past the finish line by their time; the modes scored otherwise by the result's score, then distance
    private int Compare(WMCar a, WMCar b)
    {
        if (IsLapRace)
        {
            return a.register.finished && b.register.finished ? a.register.totalTime.CompareTo(b.register.totalTime) : b.distance.CompareTo(a.distance);
        }
        int byScore = ItemPlayerResultWidget.GetScore(levelConfig.mode, b.register).CompareTo(ItemPlayerResultWidget.GetScore(levelConfig.mode, a.register));
        return byScore != 0 ? byScore : b.distance.CompareTo(a.distance);
    }

    private void UpdateRanks()
    {
        List<WMCar> order = new List<WMCar>(cars);
        order.Sort(Compare);
        for (int i = 0; i < order.Count; i++)
        {
            order[i].register.rank = i + 1;
        }
    }

    public void Finished(RaceFinishState state)
    {
        if (!running)
        {
            return;
        }
        running = false;
        RaceRegister[] registers = new RaceRegister[cars.Length];
        foreach (WMCar car in cars)
        {
            car.register.UpdateTotalTime();
            // time-limited modes are completed by lasting until the time is up
            if (state == RaceFinishState.FinishedForTimeOut && !IsLapRace && car.register.lifeCount > 0)
            {
                car.register.finished = true;
            }
        }
        UpdateRanks();
        foreach (WMCar car in cars)
        {
            registers[car.register.rank - 1] = car.register;
        }
        ResultController.Create(registers);
    }
}
