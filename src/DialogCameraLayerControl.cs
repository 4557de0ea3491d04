/// <summary>
/// Keeps the event layer that takes input on the dialog camera.
/// </summary>
public class DialogCameraLayerControl : MonoSingletonBase<DialogCameraLayerControl>
{
    public enum DialogEventLayer
    {
        Dialog,
        SecondDialog
    }

    public DialogEventLayer CurEventLayer { get; private set; }

    public void SetEventLayer(DialogEventLayer layer)
    {
        CurEventLayer = layer;
    }
}
