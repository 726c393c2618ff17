// Stand-in for the NGUI plug-in: RealTime, the clock that ignores the time scale (the engine's real time).
using UnityEngine;

public static class RealTime
{
    public static float deltaTime { get { return Time.unscaledDeltaTime; } }
}
