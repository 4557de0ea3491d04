/*
 * Magnet pickup: collecting it starts the player's magnet check and hides the pickup, while the
 * animation and reset turn its particle effect on and off.
 */
using UnityEngine;

/// <summary>
/// 磁铁
/// </summary>
public class Magnet : PropsBase
{
    public Animation anim;
    public ParticleSystem particle;
    public override void GetItem()
    {
        // The duration is the base magnet time scaled by the upgrade factor.
        PlayerController.Instance.StartMagnetCheck(GameData.MagnetUseTime* MonoSingletonBase<GameData>.Instance.MagnetUseTimeAddPercent);
        HideObj();
    }

    public override void PlayItemAnimation()
    {
        particle.gameObject.SetActive(true);
        particle.Play();
    }
    public override void Reset()
    {
        particle.Stop();
        particle.gameObject.SetActive(false);
        base.Reset();
    }
}
