/*
 * Checks the CSV-backed data tables through their Instance singletons. Level rows parse into
 * strings, int lists and flags, and star awards carry counts. Gift visibility depends on platform,
 * selected level and show counts. Blank lines are skipped and random picks stay within their
 * tables. Missing keys give empty text, and the pay box title and icon follow the stored pay
 * version and the character number.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class DataTablesTest : GameTest
{
    [Theory]
    [InlineData(1, "蟠桃=PanTao=pantao_icon|人参果=RenShenGuo=renshenguo_icon", new[] { 1, 5, 7, 9 }, new[] { 2, 8, 3 }, false, "mission_coin:收集500个金币:金币500")]
    [InlineData(2, "蟠桃=PanTao=pantao_icon", new[] { 1, 5, 7 }, new[] { 2, 8 }, true, "mission_distance:跑完1000米:距离1000")]
    public void LevelDataParsesItsListsAndJoinsAwardsAndMissions(int level, string drops, int[] little, int[] big, bool shieldGift, string target)
    {
        LevelData data = LevelData.Instance;
        Assert.Equal(drops, data.GetLevelDiaoluoStr(level));
        Assert.Equal(little, data.GetLittleObs(level));
        Assert.Equal(big, data.GetBigObs(level));
        Assert.Equal(shieldGift, data.GetIsShowProtectShieldGift(level));
        Assert.Equal(target, data.GetLevelTargetStr(level));
        // Start speed grows by 2 per level from 20: level 1 gives 20 and level 2 gives 22.
        Assert.Equal(20 + 2 * (level - 1), data.GetLevelStartRunSpeed(level));
        // In these fixtures each level's mission has a check type equal to the level number.
        Assert.Equal(level, MissionData.Instance.GetCheckType(data.GetMissionId(level)));
    }

    [Theory]
    [InlineData(1, "金币=Coin=coin_icon=100")]
    [InlineData(3, "金币=Coin=coin_icon=300|护盾=ProtectShield=shield_icon=1")]
    public void LevelDataGivesStarAwardsWithCounts(int stars, string awards)
    {
        // The second argument is the level. Each award gains a fourth =-field holding its count,
        // so 3 stars give coin 300 plus one shield.
        Assert.Equal(awards, LevelData.Instance.GetLevelAwardStarStr(stars, 1));
    }

    [Theory]
    [InlineData(false, PlatformItemType.YiDong, 1, 2, 1, true)]
    [InlineData(false, PlatformItemType.YiDong, 1, 3, 1, false)]
    [InlineData(false, PlatformItemType.YiDong, 1, 0, 3, false)]
    [InlineData(false, PlatformItemType.LianTong, 3, 0, 1, false)]
    [InlineData(false, PlatformItemType.LianTong, 4, 0, 2, true)]
    [InlineData(true, PlatformItemType.YiDong, 1, 2, 3, true)]
    [InlineData(true, PlatformItemType.YiDong, 1, 3, 4, false)]
    [InlineData(true, PlatformItemType.YiDong, 1, 0, 1, false)]
    [InlineData(true, PlatformItemType.LianTong, 9, 0, 3, false)]
    [InlineData(true, PlatformItemType.LianTong, 1, 0, 4, true)]
    public void LevelGiftsAreGatedByShowTimesPlatformAndLevelList(bool endGift, PlatformItemType platform, int selected, int shown, int id, bool expected)
    {
        PlatformSetting.Instance.PlatformType = platform;
        PlayerPrefs.SetInt("SelectedLevel", selected);
        // Both show counters get the same value, so one row serves either gift kind. With YiDong
        // at level 1, gift 1 still shows after 2 shows but not after 3.
        PlayerData.Instance.AddLongGongZhiBaoShowedTimes(id, shown);
        PlayerPrefs.SetInt("TianDiMiZangShowedTimes_" + id, shown);
        Assert.Equal(expected, endGift ? LevelData.Instance.GetIsShowEndLevelGfit(id) : LevelData.Instance.GetIsShowLevelGift(id));
    }

    class BlankLineTable : IData
    {
        /// <summary>
        /// InitData takes a path under Assets/Resources without the .csv extension.
        /// </summary>
        public BlankLineTable() => InitData("Data/BlankLineTable");
        public string Name(int id) => GetProperty("Name", id);
    }

    [Fact]
    public void BlankLinesAreSkippedWithoutLosingTheRowsAfterThem()
    {
        File.WriteAllText("Assets/Resources/Data/BlankLineTable.csv", "ID,Name\r\n1,a\r\n\r\n2,b\r\n3,c\r\n\r\n");
        BlankLineTable table = new BlankLineTable();
        // Deleting the file before the asserts shows that the rows were loaded when the table was
        // constructed.
        File.Delete("Assets/Resources/Data/BlankLineTable.csv");
        Assert.Equal(3, table.GetDataRow());
        // Id 3 still finds c, so the blank line after row 1 shifts nothing and the trailing blank
        // line adds no row.
        Assert.Equal("c", table.Name(3));
    }

    [Fact]
    public void RandomPicksComeFromTheirTables()
    {
        // These are the (length, content) pairs of item units 2 and 3, and every random unit of
        // type 2 must be one of them.
        var units = new[] { 2, 3 }.Select(id => (ItemUnitData.Instance.GetLength(id), ItemUnitData.Instance.GetContent(id)));
        var tips = Enumerable.Range(1, 4).Select(TipsData.Instance.GetContent).ToArray();
        Assert.Equal(4, TipsData.Instance.GetDataRow());
        for (int i = 0; i < 50; i++)
        {
            string content = ItemUnitTypeData.Instance.GetRandomItemUnit(2, out float length);
            Assert.Contains((length, content), units);
            Assert.Contains(TipsData.Instance.GetRandomContent(), tips);
        }
    }

    [Fact]
    public void TablesReadEveryRowAndKeyAndMissingKeysGiveEmptyText()
    {
        Assert.Equal(1, ModelData.Instance.GetUseModelDataCount());
        Assert.Equal(3, HelpData.Instance.GetHelpDataItemCount());
        Assert.Equal("向下滑动翻滚", HelpData.Instance.GetHelpDataItem(3));
        Assert.Equal(500, ItemUpgradeData.Instance.GetMCostNum("Magnet"));
        Assert.Equal("短时间冲刺", ItemUpgradeData.Instance.GetDesc("SpeedUp"));
        Assert.Equal(60, StrengthBuyData.Instance.GetStrengthAdd(3));
        Assert.Equal("Power", ShopData.Instance.GetGiftType(4));
        // A missing key gives empty text from string getters but FormatException from the numeric
        // GetMaxLevel. LevelData's drop string for the missing level 9 throws likewise.
        Assert.Equal("", ItemUpgradeData.Instance.GetName("Nope"));
        Assert.Equal("", HelpData.Instance.GetHelpDataItem(4));
        Assert.Throws<FormatException>(() => ItemUpgradeData.Instance.GetMaxLevel("Nope"));
        Assert.Throws<FormatException>(() => LevelData.Instance.GetLevelDiaoluoStr(9));
    }

    [Theory]
    [InlineData(null, 101, "BianShen", "变身道具", "bianshen_1")]
    [InlineData("ShenHe", 199, "ShenTong", "神通道具", "shentong_1")]
    [InlineData("ChangWan", 200, "ShenTong", "神通礼包", "shentong_2")]
    [InlineData("LiBaoHei", 300, "BianShen", "变身礼包", "bianshen_3")]
    public void GamePayBoxTitleFollowsReviewModeAndIconTheCharacterBand(string version, int jueSe, string type, string title, string icon)
    {
        // With null, no PayVersionType is stored, so the empty PlayerPrefs left by GameTest give
        // the default title.
        if (version != null)
        {
            PlayerPrefs.SetString("PayVersionType", version);
        }
        Assert.Equal(title, GamePayBoxData.Instance.GetGamePayBoxTitle(jueSe, type));
        // The icon suffix follows the character number in bands: 101 and 199 give _1, 200 gives _2
        // and 300 gives _3.
        Assert.Equal(icon, GamePayBoxData.Instance.GetIcon(jueSe, type));
    }
}
