// Stand-in for the analytics SDK: keeps and logs every event it is sent.
using System.Collections.Generic;
using UnityEngine;

namespace Analytics;

public static class AnalyticsSdk
{
    static readonly List<string> events = new List<string>();

    public static IReadOnlyList<string> Events
    {
        get { return events; }
    }

    public static void OnEvent(string eventId, string[] data)
    {
        events.Add(eventId);
        Debug.Log("Analytics event " + eventId + " [" + string.Join(", ", data ?? new string[0]) + "]");
    }
}
