/// <summary>
/// Shown when the game comes back from the background mid-run, after GameController paused the
/// run: closing it resumes the run.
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
