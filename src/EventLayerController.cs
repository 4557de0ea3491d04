/// <summary>
/// Keeps the event layer that takes input.
/// </summary>
public class EventLayerController : MonoSingletonBase<EventLayerController>
{
    public EventLayer CurEventLayer { get; private set; }

    public void SetEventLayer(EventLayer layer)
    {
        CurEventLayer = layer;
    }
}
