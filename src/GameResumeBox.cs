/// <summary>
/// Shown when the game comes back from the background mid-run: the run stays paused until it is
/// closed.
/// </summary>
public class GameResumeBox : UIBoxBase
{
    public static GameResumeBox Instance;

    public override void Init()
    {
        Instance = this;
    }

    public override void Show()
    {
        MonoSingletonBase<GameData>.Instance.IsPause = true;
        gameObject.SetActive(true);
    }

    public override void Hide()
    {
        MonoSingletonBase<GameData>.Instance.IsPause = false;
        gameObject.SetActive(false);
    }

    public override void Back()
    {
        Hide();
    }
}
