/*
 * Coin pickup: collecting it plays feedback, adds a coin amount that depends on its item type to
 * CollectCoin, shows a tip and hides the pickup.
 */
using UnityEngine;
using PathologicalGames;
/// <summary>
/// 创建金币的道具
/// </summary>
public class NewAddCoinItem : PropsBase
{
    private float num;
    public Animation anim;
    public ParticleSystem particle;
    public override void Init()
    {
        base.Init();
    }
    public override void GetItem()
    {
        PlayerController.Instance.PlayGetNewPropParticle();
        if (itemType == ItemType.YinYuanBao)
        {
            // The amount is scaled by the coin multiplier, so a multiplier of 2 gives 10 coins
            // here and 100 in the CaiBaoXiang branch.
            num = MonoSingletonBase<GameData>.Instance.CoinMultiple*5;
            AudioManger.Instance.PlaySound(AudioManger.SoundName.GetPacket);
            MonoSingletonBase<GameData>.Instance.CollectionYinYuanBaoCount++;
        }
        else if (itemType == ItemType.CaiBaoXiang)
        {
            num = MonoSingletonBase<GameData>.Instance.CoinMultiple * 50;
            AudioManger.Instance.PlaySound(AudioManger.SoundName.GetSycee);
        }
        HideObj();
        MonoSingletonBase<GameData>.Instance.CollectCoin += num;
        // The tip shows the amount truncated to an integer.
        TipPoolManager.Instance.StringShow(TipType.Golden, (int)num);
    }

    public override void PlayItemAnimation()
    {
        // anim is optional, but particle must be assigned.
        if (anim!=null)
        {
            anim.Play();
        }
        particle.gameObject.SetActive(true);
        particle.Play();
    }
    public override void Reset()
    {
        if (anim!=null)
        {
            anim.Stop();
        }
        particle.Stop();
        particle.gameObject.SetActive(false);
        base.Reset();
    }
}
