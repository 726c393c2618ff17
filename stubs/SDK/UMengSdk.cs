// Stand-in for the UMeng analytics SDK: records every event it is sent.
using System.Collections.Generic;

public static class UMengSdk
{
    public static readonly List<string> Events = new List<string>();

    public static void OnEvent(string eventId, string label)
    {
        Events.Add(eventId + (null == label ? string.Empty : ":" + label));
    }
}
