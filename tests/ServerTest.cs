using System.Collections.Generic;
using UnityEngine;
using Xunit;

// NetController's requests against the game server stand-in, started in this process on a free port.
public class ServerTest : GameTest
{
    private readonly List<GameServer> servers = new List<GameServer>();
    private NetController net;

    private void StartServer(params string[] args)
    {
        GameServer server = GameServer.Start(args);
        servers.Add(server);
        NetController.SERVER_PRE = server.Url;
    }

    // the main menu, whose controller opens the loading dialog of a request
    private PrimaryController StartMenu()
    {
        Engine.LoadScene("PreloadScene");
        Engine.Wait(1f);
        net = new GameObject("net").AddComponent<NetController>();
        return Object.FindObjectOfType<PrimaryController>();
    }

    private static void Answered()
    {
        Engine.Wait(0.5f);
    }

    public override void Dispose()
    {
        servers.ForEach(server => server.Stop());
        LevelInfoModel.SetSelected(null);
        GameSettings.BattleInfo = null;
        base.Dispose();
    }

    [Fact]
    public void NoticeAndBattleOpenClosedOrServerDown()
    {
        StartServer("--notice", "Hello");
        PrimaryController primary = StartMenu();
        net.RequestNoticeContent(null, null);
        Answered();
        Assert.Equal("Hello", GameSettings.NoticeContent);

        string result = null;
        net.RequestBattleInfo(primary, () => result = "ok", () => result = "fail");
        Assert.Equal(i18n.GetString(753), Object.FindObjectOfType<DialogLoadingView>().content.text);
        Answered();
        Assert.Equal("ok", result);
        Assert.Null(Object.FindObjectOfType<DialogLoadingView>());
        Assert.True(BattleInfoModel.BattleAble);
        Assert.Equal(3, BattleInfoModel.RaceCount);
        Assert.Equal(BattleInfoModel.BattleInfo.id, GameSettings.LastBattleId);
        EntityRaceInfo race = BattleInfoModel.BattleInfo.raceList[2];
        Assert.Same(race, LevelInfoModel.GetBattleLevel(race).RaceOfBattleInfo);

        StartServer("--battle", "closed");
        net.RequestBattleInfo(primary, () => result = "closed", () => result = "fail");
        Answered();
        Assert.Equal("closed", result);
        Assert.False(BattleInfoModel.BattleAble);

        NetController.SERVER_PRE = "http://127.0.0.1:9/gamecenter/";
        net.RequestNoticeContent(null, () => result = "notice down");
        Answered();
        Assert.Equal("notice down", result);
        net.RequestBattleInfo(primary, null, () => result = "battle down");
        Answered();
        Assert.Equal("battle down", result);
        Assert.Null(Object.FindObjectOfType<DialogLoadingView>());
        Assert.DoesNotContain(Engine.Log, line => line.StartsWith("Exception"));
    }

    [Fact]
    public void RaceUploadRankAndRewardForFirstAndLastPlace()
    {
        StartServer();
        PrimaryController primary = StartMenu();
        net.RequestBattleInfo(primary, null, null);
        Answered();
        LevelInfo level = LevelInfoModel.GetBattleLevel(BattleInfoModel.BattleInfo.raceList[0]);
        LevelInfoModel.SetSelected(level);
        bool raced = false;
        net.RequestRaceInfo(() => raced = true, null);
        Answered();
        Assert.True(raced);
        Assert.Equal(5, level.PlayerArray.Length);
        Assert.All(level.PlayerArray, player => Assert.False(string.IsNullOrEmpty(player.Name)));

        // eleven players upload, the first one the lowest score
        object answer = null;
        for (int i = 0; i < 11; i++)
        {
            PlayerPrefs.SetInt("UserId", 0);
            PlayerPrefs.SetString("HeroName", "P" + i);
            net.RequestUploadResult(response => answer = response, null, 100 * i, 60);
            Answered();
            Assert.Equal(i + 1, GameSettings.UserId);
        }
        net.RequestRaceInfo(null, null);
        Answered();
        Assert.Equal("P9", level.PlayerArray[0].Name);
        Assert.Equal("P5", level.PlayerArray[4].Name);

        net.RequestRankInfo(response => answer = response, null, level.RaceOfBattleInfo);
        Answered();
        Assert.Equal(1, ((ResponseRank)answer).rank);
        Assert.Equal(11, ((ResponseRank)answer).total);
        net.RequestRewardInfo(null, null);
        Answered();
        Assert.Equal(100, GameSettings.CountDiamond);

        PlayerPrefs.SetInt("UserId", 1);
        net.RequestRankInfo(response => answer = response, null, level.RaceOfBattleInfo);
        Answered();
        Assert.Equal(11, ((ResponseRank)answer).rank);
        bool failed = false;
        net.RequestRewardInfo(null, () => failed = true);
        Answered();
        Assert.Equal(3000, GameSettings.CountCoin);
        Assert.False(failed);
        net.RequestRewardInfo(null, () => failed = true);
        Answered();
        Assert.True(failed);
        Assert.DoesNotContain(Engine.Log, line => line.StartsWith("Exception"));
    }
}
