/*
 * Tests pickups in a built run. Start saves the level and mode to PlayerPrefs before building, so
 * the run reads them when it initialises. Spawn takes an item from the pool, sets its type and
 * calls Init. Pick also sends its collider to the player's trigger. The tests then check GameData
 * counters, tip text, particles, the pay box and PlayerPrefs counters.
 */
using PathologicalGames;
using UnityEngine;
using Xunit;

public class RunPickupTest : GameTest
{
    static void Start(int level = 1, string mode = "XunBao")
    {
        PlayerPrefs.SetInt("SelectedLevel", level);
        PlayerPrefs.SetString("GameMode", mode);
        Scene.Build();
        Play(Frame);
    }

    static ItemBase Spawn(string prefab, ItemType type)
    {
        ItemBase item = PoolManager.Pools["ItemPool"].Spawn(prefab, null).GetComponent<ItemBase>();
        // The type is set before Init so Init works with the chosen type.
        item.itemType = type;
        item.Init();
        return item;
    }

    static ItemBase Pick(string prefab, ItemType type)
    {
        ItemBase item = Spawn(prefab, type);
        PlayerController.Instance.gameObject.SendMessage("OnTriggerEnter", item.GetComponent<Collider>());
        return item;
    }

    static GameData Data => GameData.Instance;

    [Fact]
    public void MagnetPullsInThePropsWithinReach()
    {
        Start();
        // With the add-percent field at 1.5, the magnet time is expected to be 15 s.
        Data.MagnetUseTimeAddPercent = 1.5f;
        Assert.False(Pick("Magnet", ItemType.Magnet).gameObject.activeSelf);
        Assert.Equal(15f, PlayerController.Instance.magnetTime);
        ItemGroup group = CreateItemGroupManage.Instance.itemGroupList[0];
        ItemBase near = Spawn("NewAddScoreItem", ItemType.ChengZi);
        ItemBase far = Spawn("NewAddScoreItem", ItemType.ChengZi);
        foreach (ItemBase item in new[] { near, far })
        {
            // Items are parented under the first group and listed in its itemList, as
            // group-spawned items would be.
            item.transform.parent = group.transform;
            group.itemList.Add(item.transform);
        }
        // The item in the right lane at z 5 is within reach and is pulled in. The centred item at
        // z 12 is not.
        near.transform.localPosition = new Vector3(2.5f, 0, 5);
        far.transform.localPosition = new Vector3(0, 0, 12);
        Play(Frame);
        Assert.True(near.isUseAbsorbing);
        Assert.False(far.isUseAbsorbing);
    }

    [Theory]
    [InlineData(ItemType.YinYuanBao, 0, 5)]
    [InlineData(ItemType.YinYuanBao, 1, 10)]
    [InlineData(ItemType.CaiBaoXiang, 1, 100)]
    public void CoinItemsGiveTheirShareOfTheCoinMultiple(ItemType type, int foreverDouble, int coins)
    {
        // The double-coin flag is saved before Start because the coin multiple is read when the
        // run initialises. YinYuanBao gives 5, or 10 when doubled.
        PlayerPrefs.SetInt("ForeverMultipleCoin", foreverDouble);
        Start();
        Assert.False(Pick("NewAddCoinItem", type).gameObject.activeSelf);
        Assert.Equal(coins, Data.CollectCoin);
        Assert.Equal("+" + coins, TipPoolManager.Instance.curTipText);
        Assert.True(PlayerController.Instance.GetNewPropParticle.isPlaying);
    }

    [Theory]
    [InlineData("NewAddEnlagerItem", ItemType.ZiJinHuLu, 500, 0)]
    [InlineData("NewAddEnlagerItem", ItemType.RenShenGuo, 1000, 0)]
    [InlineData("NewAddScoreItem", ItemType.ChengZi, 200, 0)]
    [InlineData("NewAddScoreItem", ItemType.CaiSeXing, 500, 0)]
    [InlineData("NewAddScoreItem", ItemType.ZenStick, 200, 0)]
    [InlineData("NewAddScoreItem", ItemType.PanTao, 0, 1)]
    public void ScoreItemsAddTheirScoreOrEnergy(string prefab, ItemType type, int score, int energy)
    {
        Start();
        Assert.False(Pick(prefab, type).gameObject.activeSelf);
        Assert.Equal(score, Data.ScoreCount);
        Assert.Equal(energy, Data.CurEnergyNum);
        // PanTao gives one energy and no score, so only the energy particle plays. Every other
        // item plays only the score particle.
        Assert.Equal(score > 0, PlayerController.Instance.GetScoreParticle.isPlaying);
        Assert.Equal(energy > 0, PlayerController.Instance.GetNLDouParticle.isPlaying);
    }

    [Theory]
    [InlineData(true, PlayerState.Null, true)]
    [InlineData(false, PlayerState.Null, false)]
    [InlineData(true, PlayerState.Enlarge, false)]
    public void PanTaoChargesOnlyOnHighQualityWhenNotEnlarged(bool high, PlayerState state, bool charged)
    {
        Start();
        // Quality and player state are set after Start, which is where they apply to the pickup.
        QualitySetting.IsHighQuality = high;
        Data.CurPlayerState = state;
        Pick("NewAddScoreItem", ItemType.PanTao);
        Assert.Equal(charged, TipPoolManager.Instance.chongNengParticles[0].isPlaying);
    }

    [Theory]
    [InlineData(1, 0, 0, true, false)]
    [InlineData(2, 0, 0, false, true)]
    [InlineData(3, 0, 0, false, false)]
    [InlineData(1, 0, 1, false, false)]
    [InlineData(1, 3, 0, false, false)]
    public void LevelGiftShowsItsModelOrHides(int level, int shown, int got, bool bianShen, bool shenTong)
    {
        // The shown and taken counters are keyed per level. Level 1 shows the transform model,
        // level 2 shows the other model and level 3 shows neither. A level already taken, or
        // already shown three times, hides the gift.
        PlayerPrefs.SetInt("LongGongZhiBaoShowedTimes_" + level, shown);
        PlayerPrefs.SetInt("LongGongZhiBaoGetedState_" + level, got);
        Start(level);
        var gift = (NewGuangZhiKuiZengGift)Spawn("NewGuangZhiKuiZengGift", ItemType.NewGuangZhiKuiZengGift);
        Assert.Equal(bianShen || shenTong, gift.gameObject.activeSelf);
        Assert.Equal(bianShen, gift.BianShenGObj.activeInHierarchy);
        Assert.Equal(shenTong, gift.ShenTongGObj.activeInHierarchy);
        // Spawning must not change the shown counter. It only rises when the gift is picked.
        Assert.Equal(shown, SingletonBase<PlayerData>.Instance.GetLongGongZhiBaoShowedTimes(level));
    }

    [Fact]
    public void PickingTheGiftShowsThePayBoxAndCountsTheShowing()
    {
        Start();
        Assert.False(Pick("NewGuangZhiKuiZengGift", ItemType.NewGuangZhiKuiZengGift).gameObject.activeSelf);
        Assert.True(GamePayBox.Instance.gameObject.activeSelf);
        Assert.Equal("bianshen_1", GamePayBox.Instance.IconSprite.CurrentSpriteName);
        Assert.Equal(1, SingletonBase<PlayerData>.Instance.GetLongGongZhiBaoShowedTimes(1));
    }

    [Theory]
    [InlineData(1, "XunBao", 0, true)]
    [InlineData(2, "XunBao", 0, true)]
    [InlineData(1, "WuJin", 0, false)]
    [InlineData(1, "XunBao", 1, false)]
    [InlineData(3, "XunBao", 0, false)]
    public void SpecialEventSteersToTheGiftOnlyOnAGiftLevel(int level, string mode, int got, bool steered)
    {
        PlayerPrefs.SetInt("LongGongZhiBaoGetedState_" + level, got);
        Start(level, mode);
        PlayerController player = PlayerController.Instance;
        // The player starts in the left lane at x -2.5.
        player.SetPlayerPostion(PlayerController.RoadPosition.Left);
        Pick("SpeciaEvents", ItemType.AwardEvent);
        Assert.Equal("AwardEvent", TipPoolManager.Instance.curTipText);
        // On a gift level in level mode, before the gift is taken, the event moves the player to
        // the middle lane at x 0 and blocks touch input. Otherwise the player stays put.
        Assert.Equal(steered, !player.isCanTouch);
        Assert.Equal(steered ? PlayerController.RoadPosition.Middle : PlayerController.RoadPosition.Left, player.curRoadPosition);
        Assert.Equal(steered ? 0 : -2.5f, player.transform.localPosition.x);
    }
}
