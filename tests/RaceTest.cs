/*
 * Runs levels under the race HUD and checks each mode's display and outcome. StartLevel stocks the
 * hero with 99 of each boost, selects the level, starts the race as the equip screen does, and
 * steps twice before returning the HUD. Each test advances the clock with Engine.Wait and reads
 * the HUD labels, the RaceManager's cars and their registers, and the saved settings. A mode intro
 * either gets clicked away or is turned off first through SetSkipModeIntroduce, because the race
 * is not running while it is up.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTest : GameTest
{
    // the race of a level as the equip screen's start begins it (CarController.StartGameInvoke), the hero equipped
    private static RaceUI_NGUI StartLevel(int levelId)
    {
        // With 99 of each boost, no count runs out during a test, and the N2O count can later be
        // checked as 99 minus what the hero used.
        GameSettings.AddCountN2O(99);
        GameSettings.AddCountDash(99);
        GameSettings.AddCountMagnet(99);
        LevelInfoModel.SetSelected(LevelInfoData.datas[levelId]);
        LevelInfo levelInfo = LevelInfoModel.GetSelected();
        // The hero's vehicle is built from the saved name, head and selected car.
        VehicleInfo mainInfo = new VehicleInfo(true, GameSettings.HeroName, GameSettings.HeroHead, CarInfoModel.GetSelected(), null);
        // The number of racers comes from the level's player array.
        RaceManager.StartLevel(RaceConfig.GetLevelConfig(levelInfo), mainInfo, levelInfo.PlayerArray.Length);
        // Two steps let the race scene and its HUD load before the HUD is looked up.
        Engine.Step(2);
        return Object.FindObjectOfType<RaceUI_NGUI>();
    }

    [Fact]
    public void CoinRaceRunsUnderTheHudUntilItsTimeIsUp()
    {
        // Level 4 is a coin race with a goal of 50 coins, as the intro's condition text shows.
        RaceUI_NGUI hud = StartLevel(4);
        Assert.Equal(RaceManager.SCENE_RACE, Application.loadedLevelName);
        Assert.Equal(i18n.GetString(1021), hud.labelRaceMode.text);
        Assert.Equal("icon_coin", hud.spriteRaceMode.spriteName);
        Assert.Equal(i18n.GetString(220), hud.labelRaceTip.text);
        RaceUI_ModeInfo intro = hud.modeInfo;
        Assert.Equal(string.Format(i18n.GetString(212), 50), intro.labelCodition.text);
        // The intro is clicked after 2.5 s, and the race is running only from that click.
        Engine.Wait(2.5f);
        Click(intro.rootPanel);
        RaceManager race = RaceManager.instance;
        Assert.True(race.running);

        // The race has a 90 s limit, as checked below. After 81 more seconds the clock reads
        // 00:08, the ten-second warning shows 9, and the nitro highlight is lit.
        Engine.Wait(81f);
        RaceRegister hero = race.cars[0].register;
        Assert.StartsWith("00:08.", hud.labelRaceLeftTime.text);
        Assert.Equal(hero.coins.ToString(), hud.labelPosition.text);
        Assert.Equal("/50", hud.labelPositionTotal.text);
        Assert.True(hud.label10Sec.activeSelf);
        Assert.Equal("9", hud.label10Sec.GetComponent<UILabel>().text);
        Assert.True(hud.hiliNitro.activeSelf);
        AssertNoException();

        // the time-out finishes the race and hands the registers, by rank, to the result
        Engine.Wait(10f);
        // Ten seconds later the limit has passed. The hero counts as finished at 90 s, with 85
        // coins picked up on this level.
        Assert.False(race.running);
        Assert.Equal(90f, hero.totalTime, 1);
        Assert.True(hero.finished);
        Assert.Equal(85, hero.coins);
        Assert.Equal(99 - hero.countN2OUse, GameSettings.CountN2O);
        // Each rank from 1 to 4 appears once across the cars, whatever order the cars are in.
        Assert.Equal(new[] { 1, 2, 3, 4 }, race.cars.Select(car => car.register.rank).OrderBy(rank => rank));
        Assert.NotNull(Object.FindObjectOfType<ResultController>());
        AssertNoException();

        // a faster car drives further, so picks up more
        CarInfoModel.ChooseTheCar(11);
        GameSettings.SetSkipModeIntroduce(RaceMode.MODE_COIN, true);
        StartLevel(4);
        Engine.Wait(91f);
        Assert.True(RaceManager.instance.cars[0].register.coins > hero.coins);
    }

    [Fact]
    public void ModeIntroWaitsOnTheFirstRaceThenCountsDownItsSkipAndCanBeHiddenForGood()
    {
        // Level 3 is time attack. On the mode's first race the intro finishes its animation, shows
        // no skip button, and holds the race until it is clicked.
        RaceUI_ModeInfo intro = StartLevel(3).modeInfo;
        Engine.Wait(8f);
        Assert.True(intro.aninmationFinished);
        Assert.False(intro.btnSkip.activeSelf);
        Assert.False(RaceManager.instance.running);
        Click(intro.rootPanel);
        Assert.True(RaceManager.instance.running);
        Engine.Wait(1.1f);
        Assert.False(intro);
        // The click clears the mode's first-race flag, and 1.1 s later the intro is destroyed.
        Assert.False(GameSettings.GetFirstRaceOfMode(RaceMode.MODE_TIMEATTACK));

        // From the second race on, a skip button appears by 2.3 s, counting down from 5 by one
        // each second. When the countdown runs out (2.3 + 1 + 4 s) the race starts by itself.
        intro = StartLevel(3).modeInfo;
        Engine.Wait(2.3f);
        Assert.True(intro.btnSkip.activeSelf);
        Assert.Equal(i18n.GetString(215) + "(5)", intro.btnSkipLabel.text);
        Assert.Equal(i18n.GetString(216), intro.btnHideLabel.text);
        Engine.Wait(1f);
        Assert.Equal(i18n.GetString(215) + "(4)", intro.btnSkipLabel.text);
        Assert.False(RaceManager.instance.running);
        Engine.Wait(4f);
        Assert.True(RaceManager.instance.running);
        Assert.False(intro.btnSkip.activeSelf);

        intro = StartLevel(3).modeInfo;
        Engine.Wait(2.3f);
        // Hide starts the race at once, and no intro is created for this mode afterwards.
        Click(intro.btnHide);
        Assert.True(RaceManager.instance.running);
        StartLevel(3);
        Assert.True(RaceManager.instance.running);
        Assert.Null(Object.FindObjectOfType<RaceUI_ModeInfo>());
        AssertNoException();
    }

    [Fact]
    public void TimeAttackAddsTheCheckpointTimeAndTimesOutBetweenCheckpoints()
    {
        // Time attack hides the left-time label and shows its checkpoint time in the position
        // label instead.
        GameSettings.SetSkipModeIntroduce(RaceMode.MODE_TIMEATTACK, true);
        RaceUI_NGUI hud = StartLevel(3);
        RaceManager race = RaceManager.instance;
        Assert.False(hud.labelRaceLeftTime.gameObject.activeSelf);
        // The label shows 20 after 10 s and 8 after 22 s, so it counts down from 30 by one each
        // second.
        Engine.Wait(10f);
        Assert.Equal("20", hud.labelPosition.text);
        Engine.Wait(12f);
        Assert.Equal("8", hud.labelPosition.text);
        Assert.True(hud.label10Sec.activeSelf);
        Assert.True(hud.hiliNitro.activeSelf);

        // By 25 s the first checkpoint is passed. The label jumps to 35 with the checkpoint's time
        // added, the warning hides, and only the add-time sound has played.
        Engine.Wait(3f);
        Assert.Equal(1, race.checkpoints.passed);
        Assert.Equal("35", hud.labelPosition.text);
        Assert.False(hud.label10Sec.activeSelf);
        Assert.Equal(new[] { SoundController.SoundType.AUDIO_ADDTIME }, race.sound.played);
        AssertNoException();

        // the hero stalls: its checkpoint time runs out (the result then opens, as at any finish)
        WMCar hero = race.cars[0];
        // Cutting speed and top speed to 1 keeps the hero from the next checkpoint. Within 35 s
        // its time runs out and the race stops, with the hero unfinished and ranked 4.
        hero.maxSpeed = hero.speed = 1f;
        Engine.Wait(35f);
        Assert.False(race.running);
        Assert.False(hero.register.finished);
        Assert.Equal(4, hero.register.rank);
        AssertNoException();
    }

    [Fact]
    public void SurvivalShowsUpToThreeLivesAndTheRestUnderTheCar()
    {
        GameSettings.SetSkipModeIntroduce(RaceMode.MODE_SURVIVAL, true);
        // Level 9 is survival: the position label hides, and the life sprite is 120 wide for the
        // starting lives.
        RaceUI_NGUI hud = StartLevel(9);
        WMCar hero = RaceManager.instance.cars[0];
        Assert.False(hud.labelPosition.gameObject.activeSelf);
        Assert.True(hud.spriteLifeCount.gameObject.activeSelf);
        Assert.Equal(120, hud.spriteLifeCount.width);
        Assert.True(hero.eqStandingPlane.active);
        // Five lives still give a width of 120, so at most three are drawn, and the 2 beyond that
        // show on the plane under the car.
        hero.register.lifeCount = 5;
        Engine.Step();
        Assert.Equal(120, hud.spriteLifeCount.width);
        Assert.Equal(2, hero.eqStandingPlane.standing);
        // Two lives give 80, that is 40 per life, with nothing left under the car.
        hero.register.lifeCount = 2;
        Engine.Step();
        Assert.Equal(80, hud.spriteLifeCount.width);
        Assert.Equal(0, hero.eqStandingPlane.standing);
        // The survival clock counts down from two minutes.
        Assert.StartsWith("01:59.", hud.labelRaceLeftTime.text);
        AssertNoException();
    }
}
