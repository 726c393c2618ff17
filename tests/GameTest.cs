using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Every test starts on a fresh engine with fresh PlayerPrefs, and the assistant's level read from them.
public abstract class GameTest : IDisposable
{
    /// <summary>
    /// Each test gets its own PlayerPrefs file, named by a new GUID, so no test reads another's
    /// prefs. Dispose deletes the file.
    /// </summary>
    protected readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".json");

    protected GameTest()
    {
        Engine.Reset(prefs);
        // The current assistant is held in a static field that outlives one test. Clearing it by
        // reflection makes the next read take the assistant level from this test's prefs.
        typeof(AssistantInfoModel).GetField("currentAssistantInfo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
        NetController.SERVER_PRE = "http://127.0.0.1:9/gamecenter/";  // a closed port: no test reaches the code's address
    }

    protected static void Click(Component widget)
    {
        Click(widget.gameObject);
    }

    protected static void Click(GameObject button)
    {
        // After each click the engine runs for half a second, so what the click starts has run
        // before the test asserts.
        UIEventListener.Get(button).Click();
        Engine.Wait(0.5f);
    }

    protected static T Find<T>() where T : UnityEngine.Object
    {
        return UnityEngine.Object.FindObjectOfType<T>();
    }

    // the start as the program joins it: the preload scene shows the main menu
    protected static PrimaryController StartMenu()
    {
        Engine.LoadScene("PreloadScene");
        Engine.Wait(1f);
        return Find<PrimaryController>();
    }

    // the end of a race of the level as the race hands it over: four registers by rank, the hero's at heroRank
    protected static ResultView Finish(int levelId, int heroRank, bool finished = true, float time = 100f, int destoryCars = 0, int coins = 0)
    {
        LevelInfoModel.SetSelected(LevelInfoData.datas[levelId]);
        // Rank i+1 goes to register i, and every register but the hero's counts as finished. For
        // example, heroRank 2 gives the hero index 1 with the given time and the others 90, 92 and
        // 93 seconds. heroRank must be 1 to 4, or the index on the next lines is out of range.
        RaceRegister[] registers = new RaceRegister[4];
        for (int i = 0; i < registers.Length; i++)
        {
            bool isHero = i + 1 == heroRank;
            registers[i] = new RaceRegister { rank = i + 1, finished = !isHero || finished, totalTime = isHero ? time : 90f + i,
                vehicle = new VehicleInfo(isHero, "", "", CarInfoModel.GetCarInfo(0), null) };
        }
        registers[heroRank - 1].destoryCars = destoryCars;
        registers[heroRank - 1].coins = coins;
        AbstractController result = ResultController.Create(registers);
        // One engine step runs before the view is returned.
        Engine.Step();
        return result.GetComponent<ResultView>();
    }

    protected static void AssertNoException()
    {
        // Any log line that starts with "Exception" fails the test, even when the game caught it.
        Assert.DoesNotContain(Engine.Log, line => line.StartsWith("Exception"));
    }

    public virtual void Dispose()
    {
        File.Delete(prefs);
    }
}
