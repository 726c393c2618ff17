using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Every test starts on a fresh engine with fresh PlayerPrefs.
public abstract class GameTest : IDisposable
{
    protected readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".json");

    protected GameTest()
    {
        Engine.Reset(prefs);
        NetController.SERVER_PRE = "http://127.0.0.1:9/gamecenter/";  // a closed port: no test reaches the code's address
    }

    protected static void Click(Component widget)
    {
        Click(widget.gameObject);
    }

    protected static void Click(GameObject button)
    {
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

    protected static void AssertNoException()
    {
        Assert.DoesNotContain(Engine.Log, line => line.StartsWith("Exception"));
    }

    public virtual void Dispose()
    {
        File.Delete(prefs);
    }
}
