using UnityEngine;

/// <summary>
/// Base for pickups and obstacles. ItemGroup calls Init after spawning an item and Reset before
/// despawning it.
/// </summary>
public abstract class ItemBase :MonoBehaviour
{
    public ItemType itemType = new ItemType();
    [HideInInspector]
    public bool isUseAbsorbing;
    [HideInInspector]
    public bool IsHertPlayer;
    /// <summary>
    /// 获取物体
    /// </summary>
    public abstract void GetItem();
    /// <summary>
    /// 播放特效动画
    /// </summary>
    public abstract void PlayItemAnimation();
    /// <summary>
    /// 初始化
    /// </summary>
    public abstract void Init();
    /// <summary>
    /// 重置
    /// </summary>
    public abstract void Reset();
    /// <summary>
    /// 磁铁吸收动画
    /// </summary>
    /// <param name="target"></param>
    public virtual void UseAbsorbAnim(Transform target)
    {
        
    }

    /// <summary>
    /// Does nothing unless overridden; MustKillCheck calls it only while the player's must-kill
    /// state is on.
    /// </summary>
    public virtual void MustKillEffect(PlayerController.MustKillKind mustKind)
    {
        
    }
}
