/// <summary>
/// The game scene's UI: its boxes, wired in the scene.
/// </summary>
public class UIManager : MonoSingletonBase<UIManager>
{
    public UIBoxBase[] boxes = new UIBoxBase[0];

    public void Init()
    {
        foreach (UIBoxBase box in boxes)
        {
            box.Init();
        }
    }
}
