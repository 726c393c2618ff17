/*
 * Drives the level select screen: chapter pages, level tiles, the detail popup, swipes between
 * pages, and the new-chapter alert. Open finishes the main guide, shows the level scene over the
 * menu scene and waits a second. Swipe presses the mouse at one x and releases it at another, at a
 * fixed height, then waits for the page to settle. Page changes are read back through
 * GameSettings.IndexLevelPage, and Dispose fails a test if any exception was logged.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTest : GameTest
{
    // the level select as SceneConstant shows it on the menu scene, the main guide done
    private static LevelView Open()
    {
        GuideConstant.FinishGuideTwo();
        SceneConstant.ShowCommonScene(SceneConstant.SCENE_LEVEL, SceneConstant.SCENE_PRIMARY);
        Engine.Wait(1f);
        return Object.FindObjectOfType<LevelView>();
    }

    private static void Swipe(float xFrom, float xTo)
    {
        Engine.SetMouse(new Vector3(xFrom, 100f, 0f), true);
        Engine.SetMouse(new Vector3(xTo, 100f, 0f), false);
        Engine.Wait(0.5f);
    }

    public override void Dispose()
    {
        AssertNoException();
        base.Dispose();
    }

    [Fact]
    public void LevelSelectShowsTheChapterPagesAndALevelOpensItsDetail()
    {
        // Level data 1 is the first tile, "1-1"; giving it two medals before opening lights its
        // first two medal images.
        GameSettings.SetLevelMedal(LevelInfoData.datas[1], 2);
        LevelView view = Open();
        ItemChapterWidget chapter = view.GetItemChapterWidget(0);
        Assert.Equal(i18n.GetString(186), chapter.labelName.text);
        ItemLevelWidget level = view.GetItemLevelWidget(0, 0);
        Assert.Equal("1-1", level.labelNum.text);
        Assert.Equal(new[] { true, true, false }, level.imgMedals.Select(medal => medal.gameObject.activeSelf));
        // The first page shows no previous button.
        Assert.False(view.btnPrev.gameObject.activeSelf);

        Click(view.btnNext.gameObject);
        Assert.Equal(1, GameSettings.IndexLevelPage);
        // On a fresh save, the chapter on page 1 shows its lock.
        Assert.True(view.GetItemChapterWidget(1).imgLock.gameObject.activeSelf);
        Click(view.btnPrev.gameObject);
        Assert.Equal(0, GameSettings.IndexLevelPage);

        Click(level.gameObject);
        Assert.Same(LevelInfoData.datas[1], LevelInfoModel.GetSelected());
        Assert.NotNull(Object.FindObjectOfType<LevelDetailView>());
        // The first Escape closes only the detail; the second leaves the level select for the main
        // menu and waits longer for the scene change.
        Engine.PressKey(KeyCode.Escape);
        Engine.Wait(0.5f);
        Assert.Null(Object.FindObjectOfType<LevelDetailView>());
        Engine.PressKey(KeyCode.Escape);
        Engine.Wait(1f);
        Assert.Null(Object.FindObjectOfType<LevelView>());
        Assert.NotNull(Object.FindObjectOfType<PrimaryView>());
    }

    [Fact]
    public void LevelDetailShowsTheLevelAndChooseCarGoesToTheGarage()
    {
        LevelView view = Open();
        Click(view.GetItemLevelWidget(0, 0).gameObject);
        LevelDetailView detail = Object.FindObjectOfType<LevelDetailView>();
        Assert.Equal(i18n.GetString(186) + " 1-1", detail.labelChapter.text);
        Assert.Equal(i18n.GetString(1013), detail.labelMap.text);
        // Level 1-1 shows one star and six players: the first is the hero, whose name must not be
        // empty, and the second is string 271.
        Assert.Equal(1, detail.itemStarList.imgStars.Count(star => star.gameObject.activeSelf));
        ItemPlayerWidget[] players = detail.itemPlayerList.GetComponentsInChildren<ItemPlayerWidget>();
        Assert.Equal(6, players.Length);
        Assert.Equal(i18n.GetString(271), players[1].labelName.text);
        string hero = players[0].labelName.text;
        Assert.NotEmpty(hero);
        Assert.Equal(i18n.GetString(1018), detail.labelMode.text);
        ItemAwardWidget[] awards = detail.itemAwardList.GetComponentsInChildren<ItemAwardWidget>();
        // Award coins by finishing place are 500, 350, 250 and 250; the first award's condition is
        // string 243 filled with rank 1.
        Assert.Equal(new[] { "500", "350", "250", "250" }, awards.Select(award => award.labelCoin.text));
        Assert.Equal(string.Format(i18n.GetString(243), 1), awards[0].labelCondition.text);
        Assert.NotNull(detail.transform.Find("EffectFocus"));

        Click(detail.btnChoose.gameObject);
        Assert.NotNull(Object.FindObjectOfType<CarView>());
        Assert.Null(Object.FindObjectOfType<LevelView>());
        // Resetting the engine on the same prefs file checks that the hero's name was saved, not
        // just held in memory.
        Engine.Reset(prefs);
        Assert.Equal(hero, GameSettings.HeroName); // the hero's name stays across starts
    }

    [Fact]
    public void SwipesTurnPagesOnlyPastTheirDistanceAndWithinThePages()
    {
        LevelView view = Open();
        // A 50-pixel swipe is too short to turn a page; a rightward swipe on the first page has no
        // page to go to; a 300-pixel leftward swipe turns one page.
        Swipe(600f, 550f);
        Assert.Equal(0, GameSettings.IndexLevelPage);
        Swipe(300f, 600f);
        Assert.Equal(0, GameSettings.IndexLevelPage);
        Swipe(600f, 300f);
        Assert.Equal(1, GameSettings.IndexLevelPage);
        // Five more swipes from page 1 would pass the end, but the index stops at 4, the last of
        // five pages, hides next, and leaves the list at 4 × 960 = 3840 to the left.
        for (int i = 0; i < 5; i++)
        {
            Swipe(600f, 300f);
        }
        Assert.Equal(4, GameSettings.IndexLevelPage);
        Assert.False(view.btnNext.gameObject.activeSelf);
        Assert.Equal(-4 * 960f, view.panChapterList.transform.localPosition.x);

        // a locked level: no detail
        ItemLevelWidget locked = view.GetItemLevelWidget(4, 0);
        Assert.True(locked.imgLock.gameObject.activeSelf);
        // A locked tile has no event listener, so tapping it cannot open a detail.
        Assert.Null(locked.GetComponent<UIEventListener>());
    }

    [Fact]
    public void NewChapterAlertTurnsToItsPageAndHighlightsItsNewLevel()
    {
        // With level 10 open and chapter 187 marked new, the screen opens on that chapter's page,
        // 1, with an alert, and swipes do nothing while the alert is up.
        GameSettings.UnlockLevel(LevelInfoData.datas[10]);
        GameSettings.ChapterNew = "187";
        LevelView view = Open();
        DialogCommonView alert = Object.FindObjectOfType<DialogCommonView>();
        Assert.Equal(string.Format(i18n.GetString(553), i18n.GetString(187)), alert.content.text);
        Assert.Equal(1, GameSettings.IndexLevelPage);
        Swipe(600f, 300f);
        Assert.Equal(1, GameSettings.IndexLevelPage);

        // Confirming the alert highlights the chapter's first level and clears ChapterNew, after
        // which swipes turn pages again.
        Click(alert.btnConfirm.gameObject);
        Assert.NotNull(view.GetItemLevelWidget(1, 0).transform.Find("EffectFocus"));
        Assert.Equal(string.Empty, GameSettings.ChapterNew);
        Engine.Wait(1f);
        Swipe(600f, 300f);
        Assert.Equal(2, GameSettings.IndexLevelPage);

        // on the battle scene's one page
        GameSettings.BattleInfo = new EntityBattleInfo { raceList = new List<EntityRaceInfo> { new EntityRaceInfo { matchType = RaceMode.MODE_TIMEATTACK } } };
        SceneConstant.ShowCommonScene(SceneConstant.SCENE_LEVEL_BATTLE, SceneConstant.SCENE_PRIMARY);
        Engine.Wait(1f);
        GameSettings.ChapterNew = "187";
        Engine.Wait(0.5f);
        Click(Object.FindObjectOfType<DialogCommonView>().btnConfirm.gameObject);
        GameSettings.BattleInfo = null;
    }
}
