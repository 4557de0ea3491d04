/*
 * Score pickup whose value is chosen by item type: ChengZi and ZenStick give 200, CaiSeXing gives
 * 500, and PanTao gives no score but one energy point. All types other than PanTao share the score
 * sound, particle and tip after the branches.
 */
using UnityEngine;
using PathologicalGames;
/// <summary>
/// 创建单纯加分的道具
/// </summary>
public class NewAddScoreItem : PropsBase
{
    private int num;
    public Animation anim;
    public override void Init()
    {
        base.Init();
    }
    public override void GetItem()
    {
        if (itemType == ItemType.ChengZi)
        {
            num = 200;
        }
        else if (itemType == ItemType.CaiSeXing)
        {
            MonoSingletonBase<GameData>.Instance.CaiXingCount ++;
            num = 500;
        }
        else if (itemType == ItemType.PanTao)
        {
            PlayerController.Instance.PlayGetNLDouParticle();
            AudioManger.Instance.PlaySound(AudioManger.SoundName.GetPower);
            // PanTao plays its own energy feedback, so num stays 0 and the shared score feedback
            // below is skipped.
            num = 0;
            MonoSingletonBase<GameData>.Instance.PanTaoCount ++;
            MonoSingletonBase<GameData>.Instance.CurEnergyNum += 1;

            // The recharge effect appears only in high quality and while the player is not
            // enlarged.
            if (QualitySetting.IsHighQuality&& MonoSingletonBase<GameData>.Instance.CurPlayerState != PlayerState.Enlarge)
            {
                TipPoolManager.Instance.SpawnChongNeng(TipPoolManager.CNParticleType.Red);
            }
        }
        else if (itemType == ItemType.ZenStick)
        {
            num = 200;
            MonoSingletonBase<GameData>.Instance.ZenStickCount ++;
        }
        MonoSingletonBase<GameData>.Instance.ScoreCount += num;
        // For example, CaiSeXing adds 500 to the score, bumps CaiXingCount and shows a 500 tip
        // here.
        if (itemType != ItemType.PanTao)
        {
            AudioManger.Instance.PlaySound(AudioManger.SoundName.GetJifen);
            PlayerController.Instance.PlayGetScoreParticle();
            TipPoolManager.Instance.StringShow(TipType.Score, num);
        }
        HideObj();
    }

    public override void PlayItemAnimation()
    {
        if (anim!=null)
        {
            anim.Play();
        }
    }
    public override void Reset()
    {
        base.Reset();
        if (anim != null)
        {
            anim.Stop();
        }
    }


}
