/*
 * Special event pickup: collecting it shows the event text. Outside WuJing mode, when the level
 * gift is enabled, not yet obtained and has a model type, it also blocks touch input and puts the
 * player in the middle lane.
 */
using UnityEngine;

/// <summary>
/// 特殊事件
/// </summary>
public class SpeciaEvents : PropsBase
{
    public override void GetItem()
    {
        TipPoolManager.Instance.ShowSpecialEventsText(itemType);
        if (MonoSingletonBase<GameData>.Instance.IsWuJingMode) return;
        var selectedLevel = SingletonBase<PlayerData>.Instance.GetSelectedLevel();
        if (LevelData.Instance.GetIsShowLevelGift(selectedLevel) &&
            !SingletonBase<PlayerData>.Instance.GetLongGongZhiBaoGetedState(selectedLevel))
        {
            var modelType =
                SingletonBase<PayJsonData>.Instance.GetDaoJuModelType(PayJsonType.KuiZengGiftBag, selectedLevel);
            if (modelType != null)
            {
                // These are the same conditions under which NewGuangZhiKuiZengGift stays visible.
                PlayerController.Instance.isCanTouch = false;
                PlayerController.Instance.SetPlayerPostion(PlayerController.RoadPosition.Middle);
            }
        }
    }
}
