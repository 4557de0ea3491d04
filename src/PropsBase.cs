/// <summary>
/// Base of the pickups: Init plays the item's animation, HideObj takes a picked item out of sight.
/// </summary>
public abstract class PropsBase : ItemBase
{
    public override void Init()
    {
        isUseAbsorbing = false;
        PlayItemAnimation();
    }

    public override void PlayItemAnimation()
    {
    }

    public override void Reset()
    {
        isUseAbsorbing = false;
    }

    public void HideObj()
    {
        gameObject.SetActive(false);
    }
}
