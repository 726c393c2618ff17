using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;

// The notice and the online battle, against the server stand-in started on a free loopback port.
public class BattleTest : GameTest
{
    /// <summary>
    /// Every server started is kept, including those a later StartServer replaced, so Dispose can
    /// stop them all.
    /// </summary>
    private readonly List<GameServer> servers = new List<GameServer>();

    private void StartServer(params string[] args)
    {
        GameServer server = GameServer.Start(args);
        servers.Add(server);
        // The game's requests go to the server started last.
        NetController.SERVER_PRE = server.Url;
    }

    private void StopServers()
    {
        servers.ForEach(server => server.Stop());
    }

    // a server that answers every request with a text that is not JSON, on the free address of a stopped stand-in
    private readonly HttpListener broken = new HttpListener();

    private void StartBrokenServer()
    {
        // The broken server takes the address of a test server that was just stopped, so its port
        // is one that server found free.
        GameServer free = GameServer.Start(new string[0]);
        free.Stop();
        NetController.SERVER_PRE = free.Url;
        broken.Prefixes.Add(free.Url);
        broken.Start();
        new Thread(() =>
        {
            try
            {
                // The loop ends only when Close in Dispose makes GetContext throw. The catch
                // swallows that, and the thread is a background thread, so it never keeps the
                // process alive.
                while (true)
                {
                    HttpListenerContext context = broken.GetContext();
                    // The answer is HTML, not JSON, so the game cannot read the answer it gets.
                    context.Response.OutputStream.Write(Encoding.UTF8.GetBytes("<html>busy</html>"));
                    context.Response.Close();
                }
            }
            catch (System.Exception) { }
        }) { IsBackground = true }.Start();
    }

    // the dialog opened last (over the deadline dialog)
    private static DialogCommonView TopDialog(PrimaryController primary)
    {
        DialogCommonView[] dialogs = primary.GetComponentsInChildren<DialogCommonView>();
        // This is the last dialog in child order. The caller must have opened at least one, or the
        // index is -1.
        return dialogs[dialogs.Length - 1];
    }

    // the menu's online request as its Online button (behind the deadline) makes it
    private static void Online(PrimaryController primary)
    {
        // The message goes straight to the controller because the button lies behind the deadline
        // dialog. The loading dialog must show at once. The second of waiting is for the answer.
        primary.gameObject.SendMessage("Online", null);
        Assert.Equal(i18n.GetString(753), Find<DialogLoadingView>().content.text);
        Engine.Wait(1f);
    }

    // the first battle level's detail, its car choice and the garage
    private static void ChooseCar()
    {
        Click(Find<LevelView>().GetItemLevelWidget(0, 0));
        Click(Find<LevelDetailView>().btnChoose);
        Engine.Wait(0.5f);
    }

    // the garage's continue and the equip screen's start: the matching
    private static BattleMatchingView StartMatching()
    {
        Click(Find<CarView>().btnMain);
        Click(Find<CarEquipView>().btnStart);
        return Find<BattleMatchingView>();
    }

    // the race past its mode intro, until the result shows
    private static ResultView Race()
    {
        Engine.Wait(2.5f);
        // The click dismisses the mode intro. The loop then waits in one-second steps, with no
        // limit, until a result view exists.
        Click(Find<RaceUI_NGUI>().modeInfo.rootPanel.transform);
        while (null == Find<ResultView>())
        {
            Engine.Wait(1f);
        }
        return Find<ResultView>();
    }

    public override void Dispose()
    {
        StopServers();
        broken.Close();
        // The tests set these statics, and clearing them keeps later tests from starting with a
        // selected battle level.
        LevelInfoModel.SetSelected(null);
        GameSettings.BattleInfo = null;
        // This check runs before base.Dispose deletes the prefs file.
        Assert.DoesNotContain(Engine.Log, line => line.StartsWith("Exception"));
        base.Dispose();
    }

    [Fact]
    public void PreloadGetsTheNoticeTheMenuShowsAndClosingItGoesOnToSignIn()
    {
        // With --notice the server answers the notice text, which the preload stores in
        // GameSettings.NoticeContent.
        StartServer("--notice", "Hello");
        PrimaryController primary = StartMenu();
        Assert.Equal("Hello", GameSettings.NoticeContent);
        Assert.True(primary.GetComponent<PrimaryView>().btnNotice.gameObject.activeSelf);

        // the first start's notice, as Start opens it when the build is in time
        primary.gameObject.SendMessage("Notice", null);
        // One step lets the notice dialog appear before TopDialog reads it.
        Engine.Step();
        DialogCommonView notice = TopDialog(primary);
        Assert.Equal("Hello", notice.content.text);
        Assert.Equal(i18n.GetString(519), notice.title.text);
        Click(notice.btnConfirm);
        Assert.NotNull(Find<SignInView>());
    }

    [Fact]
    public void OnlineBattleMatchesRacesTheServersOpponentsThenUploadsRanksAndRewards()
    {
        StartServer();
        // GuideStage 8 puts the player past the guides, so no guide covers the screens.
        PlayerPrefs.SetInt("GuideStage", 8);
        Online(StartMenu());
        LevelView levels = Find<LevelView>();
        Assert.Equal(SceneConstant.SCENE_LEVEL_BATTLE, SceneConstant.Current);
        // The level widget holds the very race object the server sent, not a copy.
        Assert.Same(BattleInfoModel.BattleInfo.raceList[0], levels.GetItemLevelWidget(0, 0).LevelInfo.RaceOfBattleInfo);

        ChooseCar();
        BattleMatchingView matching = StartMatching();
        Assert.Equal(i18n.GetString(752), matching.labelStatus.text);
        ItemPlayerWidget[] players = matching.itemPlayerList.GetComponentsInChildren<ItemPlayerWidget>();
        // Six slots hold the hero and five opponents. Slot 0 is the hero's, and every other slot
        // must carry a name.
        Assert.Equal(6, players.Length);
        Assert.All(players.Skip(1), player => Assert.NotEmpty(player.labelName.text));
        Engine.Wait(2f);
        Assert.Equal(RaceManager.SCENE_RACE, Application.loadedLevelName);
        Assert.Equal(6, RaceManager.instance.cars.Length);

        Race();
        // The result is uploaded during these five seconds.
        Engine.Wait(5f);
        ResultUploadView upload = Find<ResultUploadView>();
        // Both arguments are 1 because the hero's upload is the only one this new server holds.
        Assert.Equal(string.Format(i18n.GetString(755), 1, 1), upload.labelStatus.text);
        Assert.Equal(i18n.GetString(776), upload.labelRankName.text);
        Assert.Equal(i18n.GetString(83) + "\n" + i18n.GetString(163), upload.labelGift.text);
        Click(upload.btnGet);
        // First place earns 100 diamonds, as in ServerRanksAndRewardsFirstAndLastPlace.
        Assert.Equal(100, GameSettings.CountDiamond);
        // The view converts to false once it is destroyed, so Get closed it.
        Assert.False(upload);
    }

    [Fact]
    public void BattleScreensTellWhenTheServerIsDownOrTheBattleNotOpen()
    {
        PlayerPrefs.SetInt("GuideStage", 8);
        PrimaryController primary = StartMenu();
        Online(primary);
        // With no server started, SERVER_PRE still points at the closed port from GameTest.
        Assert.Equal(i18n.GetString(750), TopDialog(primary).content.text);
        Click(TopDialog(primary).btnConfirm);
        // an answer that is not the match is no match
        StartBrokenServer();
        Online(primary);
        // A non-JSON answer must give the same text as no server at all.
        Assert.Equal(i18n.GetString(750), TopDialog(primary).content.text);
        Click(TopDialog(primary).btnConfirm);
        StartServer("--battle", "closed");
        Online(primary);
        Assert.Equal(i18n.GetString(749), TopDialog(primary).content.text);
        Click(TopDialog(primary).btnConfirm);

        // the upload: the server goes down during the race
        StartServer();
        Online(primary);
        ChooseCar();
        StartMatching();
        Engine.Wait(2f);
        ResultView result = Race();
        // The servers stop after the result shows but before the upload, so the upload fails.
        StopServers();
        Engine.Wait(5f);
        ResultUploadView upload = Find<ResultUploadView>();
        Assert.Equal(i18n.GetString(750), upload.labelStatus.text);
        Assert.False(upload.btnGet.gameObject.activeSelf);
        Click(upload.btnClose);
        Assert.False(upload);

        // the matching of the retry: still down; its cancel goes back to the equip screen
        Click(result.btnRetry);
        Engine.Wait(1f);
        BattleMatchingView matching = StartMatching();
        Assert.Equal(i18n.GetString(750), matching.labelStatus.text);
        Click(matching.btnCancel);
        Assert.False(matching);
        // Cancel must bring the equip screen back to its place, at local position zero.
        Assert.Equal(Vector3.zero, Find<CarEquipView>().transform.localPosition);

        // an answer that is not the opponents: no race
        NetController.SERVER_PRE = broken.Prefixes.First();
        matching = StartMatching();
        Assert.Equal(i18n.GetString(750), matching.labelStatus.text);
        Engine.Wait(2f);
        // The game reached the race within two seconds earlier, so two seconds is long enough to
        // prove no race loads.
        Assert.NotEqual(RaceManager.SCENE_RACE, Application.loadedLevelName);
    }

    // the stand-in keeps the uploads: the best other players are the opponents, the rank and reward follow the score
    [Fact]
    public void ServerRanksAndRewardsFirstAndLastPlace()
    {
        StartServer();
        PrimaryController primary = StartMenu();
        NetController net = primary.GetComponent<NetController>();
        // This fills BattleInfoModel, which the next line reads.
        net.RequestBattleInfo(primary, null, null);
        Engine.Wait(0.5f);
        LevelInfo level = LevelInfoModel.GetBattleLevel(BattleInfoModel.BattleInfo.raceList[0]);
        LevelInfoModel.SetSelected(level);
        // eleven players upload, the first one the lowest score
        object answer = null;
        // UserId is reset to 0 before each upload, so the server registers a new player each time:
        // P0 gets id 1 and P10 gets id 11. The scores are 100 * i, from 0 for P0 to 1000 for P10.
        for (int i = 0; i < 11; i++)
        {
            PlayerPrefs.SetInt("UserId", 0);
            PlayerPrefs.SetString("HeroName", "P" + i);
            net.RequestUploadResult(response => answer = response, null, 100 * i, 60);
            Engine.Wait(0.5f);
            Assert.Equal(i + 1, GameSettings.UserId);
        }
        net.RequestRaceInfo(null, null);
        Engine.Wait(0.5f);
        // The local player is now id 11 (P10, with 1000), so the five best other players are P9
        // down to P5.
        Assert.Equal(new[] { "P9", "P8", "P7", "P6", "P5" }, level.PlayerArray.Select(player => player.Name));

        net.RequestRankInfo(response => answer = response, null, level.RaceOfBattleInfo);
        Engine.Wait(0.5f);
        // Id 11 holds the top score, so its rank is 1 of the 11 uploads.
        Assert.Equal(1, ((ResponseRank)answer).rank);
        Assert.Equal(11, ((ResponseRank)answer).total);
        net.RequestRewardInfo(null, null);
        Engine.Wait(0.5f);
        Assert.Equal(100, GameSettings.CountDiamond);

        // Id 1 is P0, whose score of 0 is the lowest, so its rank is 11.
        PlayerPrefs.SetInt("UserId", 1);
        net.RequestRankInfo(response => answer = response, null, level.RaceOfBattleInfo);
        Engine.Wait(0.5f);
        Assert.Equal(11, ((ResponseRank)answer).rank);
        bool failed = false;
        net.RequestRewardInfo(null, () => failed = true);
        Engine.Wait(0.5f);
        Assert.Equal(3000, GameSettings.CountCoin);
        Assert.False(failed);
        // one reward a result
        net.RequestRewardInfo(null, () => failed = true);
        Engine.Wait(0.5f);
        Assert.True(failed);
        // a race the award table has no gift for: an empty gift
        Assert.Empty(BattleAwardInfoModel.GetAwardInfoByRank(1).GetGiftInfo(RaceMode.MODE_COIN).ItemList);
    }
}
