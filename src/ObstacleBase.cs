/// <summary>
/// Base of the obstacles: touching one is the player hitting it.
/// </summary>
public abstract class ObstacleBase : ItemBase
{
    public override void Init()
    {
        IsHertPlayer = false;
        PlayItemAnimation();
    }

    public override void GetItem()
    {
        IsHertPlayer = true;
    }

    public override void Reset()
    {
        IsHertPlayer = false;
    }
}
