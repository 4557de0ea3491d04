/*
 * Level gift pickup that decides in Init whether to appear for the selected level. It hides when
 * the level shows no gift, when the gift was already obtained, or when no model type is
 * configured, and it records a showing with 0 in each of these cases. Otherwise it shows the
 * BianShen or ShenTong model that matches the configured type. Collecting it opens the pay box and
 * records a showing with 1.
 */
using UnityEngine;
using PathologicalGames;
using System;

public class NewGuangZhiKuiZengGift : PropsBase
{
    public GameObject BianShenGObj;
    public GameObject ShenTongGObj;

    public override void Init()
    {
        base.Init();
        int CurLevel = SingletonBase<PlayerData>.Instance.GetSelectedLevel();
        if (!LevelData.Instance.GetIsShowLevelGift(CurLevel))
        {
            SingletonBase<PlayerData>.Instance.AddLongGongZhiBaoShowedTimes(CurLevel, 0);
            HideObj();
            return;
        }
        if (SingletonBase<PlayerData>.Instance.GetLongGongZhiBaoGetedState(CurLevel))
        {

            SingletonBase<PlayerData>.Instance.AddLongGongZhiBaoShowedTimes(CurLevel, 0);

            HideObj();
        }
        else
        {
            var modelType =
                SingletonBase<PayJsonData>.Instance.GetDaoJuModelType(PayJsonType.KuiZengGiftBag, CurLevel);
            if (modelType == null)
            {
                HideObj();
                SingletonBase<PlayerData>.Instance.AddLongGongZhiBaoShowedTimes(CurLevel, 0);
            }
            else
            {
                // If the type matches neither string, both models stay inactive while the pickup
                // itself remains.
                BianShenGObj.SetActive(modelType.CompareTo("BianShen") == 0);
                ShenTongGObj.SetActive(modelType.CompareTo("ShenTong") == 0);
            }
        }
    }

    public override void GetItem()
    {
        AudioManger.Instance.PlaySound(AudioManger.SoundName.Blink);
        GamePayBox.Instance.Show();

        SingletonBase<PlayerData>.Instance.AddLongGongZhiBaoShowedTimes(SingletonBase<PlayerData>.Instance.GetSelectedLevel(), 1);
        HideObj();
    }

    public override void PlayItemAnimation()
    {

    }
    public override void Reset()
    {
        // base.Reset is skipped while the object is inactive.
        if (gameObject.activeSelf)
        {
            base.Reset();
        }

    }
}
