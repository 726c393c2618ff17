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

    public virtual void Dispose()
    {
        File.Delete(prefs);
    }
}
