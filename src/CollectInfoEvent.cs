using Analytics;

/// <summary>
/// Sends the game's analytics events to the analytics SDK.
/// </summary>
public class CollectInfoEvent
{
    /// <summary>
    /// The event ids; the name is the id sent.
    /// </summary>
    public enum EventType
    {
        Purchase_DoubleCoin_forever,
        Purchase_Gold_,
        Purchase_Jewel_,
        Purchase_Strength_Gift
    }

    public static void SendEvent(EventType type, string[] data)
    {
        AnalyticsSdk.OnEvent(type.ToString(), data);
    }

    /// <summary>
    /// The event id is the type's name followed by the count, e.g. "Purchase_Gold_5000".
    /// </summary>
    public static void SendEventWithCount(EventType type, string count, string[] data)
    {
        AnalyticsSdk.OnEvent(type.ToString() + count, data);
    }
}
