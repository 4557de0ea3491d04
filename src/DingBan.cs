using UnityEngine;

/// <summary>
/// Ceiling board obstacle; DingBanTrigger calls Action when the player runs under it.
/// </summary>
public class DingBan : ObstacleBase
{
    public Animation anim;

    public override void PlayItemAnimation()
    {
    }

    public void Action()
    {
        anim.Play();
    }
}
