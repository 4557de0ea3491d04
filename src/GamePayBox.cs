/// <summary>
/// The gift box shown when the runner picks up the level gift: its title and icon come from
/// GamePayBoxData for the selected character and the level's gift model type.
/// </summary>
public class GamePayBox : UIBoxBase
{
    public static GamePayBox Instance;

    public EasyFontTextMesh TitleText;
    public tk2dSprite IconSprite;

    public override void Init()
    {
        Instance = this;
    }

    public override void Show()
    {
        int level = SingletonBase<PlayerData>.Instance.GetSelectedLevel();
        string type = SingletonBase<PayJsonData>.Instance.GetDaoJuModelType(PayJsonType.KuiZengGiftBag, level);
        int jueSe = SingletonBase<PlayerData>.Instance.GetSelectedModel();
        TitleText.text = GamePayBoxData.Instance.GetGamePayBoxTitle(jueSe, type);
        IconSprite.SetSprite(GamePayBoxData.Instance.GetIcon(jueSe, type));
        gameObject.SetActive(true);
    }

    public override void Hide()
    {
        gameObject.SetActive(false);
        UIController.Instance.Hide(UIBoxType.GiftBox);
    }

    public override void Back()
    {
        Hide();
    }
}
