/*
 * Score pickup: each collect plays the score particle and sound, adds a fixed score for ZiJinHuLu
 * or RenShenGuo along with a matching tip and counter, then hides the pickup.
 */
using UnityEngine;
using PathologicalGames;
/// <summary>
/// 得分道具
/// </summary>
public class NewAddEnlagerItem : PropsBase
{
    public Animation anim;
    public ParticleSystem particle;
    public override void Init()
    {
        base.Init();
    }

    public override void GetItem()
    {
        PlayerController.Instance.PlayGetScoreParticle();
        AudioManger.Instance.PlaySound(AudioManger.SoundName.GetJifen);
        if (itemType == ItemType.ZiJinHuLu)
        {
            // ZiJinHuLu is worth 500 and RenShenGuo 1000; any other type adds no score.
            MonoSingletonBase<GameData>.Instance.ScoreCount += 500;
            TipPoolManager.Instance.StringShow(TipType.Score, 500);
            MonoSingletonBase<GameData>.Instance.CollectionZiJinHuLuCount++;
        }
        else if (itemType == ItemType.RenShenGuo)
        {
            MonoSingletonBase<GameData>.Instance.ScoreCount += 1000;
            TipPoolManager.Instance.StringShow(TipType.Score, 1000);
            MonoSingletonBase<GameData>.Instance.CollectionRenShenGuoCount++;
        }

        HideObj();
    }

    public override void PlayItemAnimation()
    {
        // Unlike the other pickups, this one needs both anim and particle assigned.
        anim.Play();
        particle.gameObject.SetActive(true);
        particle.Play();
    }

    public override void Reset()
    {
        anim.Stop();
        particle.Stop();
        particle.gameObject.SetActive(false);
        base.Reset();
    }
}
