using System;
using UnityEngine;

/// <summary>
/// State of the current run. Init resets it for the selected level; while the run goes it adds the
/// distance run each frame and raises RunDistanceEvent.
/// </summary>
public class GameData : MonoSingletonBase<GameData>
{
    /// <summary>
    /// Base magnet time in seconds, scaled by MagnetUseTimeAddPercent.
    /// </summary>
    public const float MagnetUseTime = 10f;

    public event Action<float> RunDistanceEvent;

    public bool isStartRun;
    public bool IsPause;
    public bool isWin;
    public bool IsDead;
    public bool IsWuJingMode;
    public float runSpeed;
    public float origRunSpeed;
    public float maxRunSpeed = 40f;
    public float runDistance;
    public int CoinMultiple = 1;
    public float CollectCoin;
    public int ScoreCount;
    public int CurEnergyNum;
    public float MagnetUseTimeAddPercent = 1f;
    public PlayerState CurPlayerState;
    public int CollectionYinYuanBaoCount;
    public int CollectionZiJinHuLuCount;
    public int CollectionRenShenGuoCount;
    public int CaiXingCount;
    public int PanTaoCount;
    public int ZenStickCount;

    public void Init()
    {
        int level = SingletonBase<PlayerData>.Instance.GetSelectedLevel();
        runSpeed = origRunSpeed = LevelData.Instance.GetLevelStartRunSpeed(level);
        IsWuJingMode = SingletonBase<PlayerData>.Instance.GetGameMode() == "WuJin";
        // The forever double coin bought in the shop doubles every coin of the run.
        CoinMultiple = SingletonBase<PlayerData>.Instance.GetForeverMultipleCoin() == 1 ? 2 : 1;
        isStartRun = IsPause = isWin = IsDead = false;
        runDistance = CollectCoin = 0;
        ScoreCount = CurEnergyNum = 0;
        CollectionYinYuanBaoCount = CollectionZiJinHuLuCount = CollectionRenShenGuoCount = 0;
        CaiXingCount = PanTaoCount = ZenStickCount = 0;
        MagnetUseTimeAddPercent = 1f;
        CurPlayerState = PlayerState.Null;
    }

    void Update()
    {
        if (!isStartRun || IsPause || IsDead)
        {
            return;
        }
        runDistance += runSpeed * Time.deltaTime;
        if (RunDistanceEvent != null)
        {
            RunDistanceEvent(runDistance);
        }
    }
}
