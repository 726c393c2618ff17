using Xunit;

public class GameSettingsTest : GameTest
{
    [Fact]
    public void CoinsAreSpentOnlyWhenEnoughAndSurviveARestart()
    {
        GameSettings.AddCountCoin(100);
        Assert.False(GameSettings.SubCountCoin(101));
        Assert.True(GameSettings.SubCountCoin(40));
        UnityEngine.Engine.Reset(prefs);
        Assert.Equal(60, GameSettings.CountCoin);
    }
}
