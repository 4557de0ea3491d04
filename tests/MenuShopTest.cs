/*
 * Tests the shop item rows, the shop confirm box and the item show box. MenuKit builds each
 * component on an inactive object, wires it and then activates it. A test chooses the platform
 * through PlatformSetting and the pay answer through BillingSdk.AnswerPaid. It then checks the
 * texts and sprites shown, the pay code sent, the goods and strength saved and the analytics
 * events logged.
 */
using Analytics;
using CarrierBilling;
using UnityEngine;
using Xunit;

static class MenuKit
{
    /// <summary>
    /// A box or item wired as its prefab is, awoken only then.
    /// </summary>
    public static T Make<T>() where T : Component
    {
        var go = new GameObject(typeof(T).Name);
        go.SetActive(false);
        T c = go.AddComponent<T>();
        // Wiring happens while the object is inactive, so the component's Awake runs only after
        // its fields are filled.
        Scene.Wire(c);
        go.SetActive(true);
        return c;
    }
}

public class MenuShopTest : GameTest
{
    static ShopItem Item(int id)
    {
        ShopItem item = MenuKit.Make<ShopItem>();
        item.Init(id);
        return item;
    }

    /// <summary>
    /// Returns null for a hidden sprite, so one expected value checks both whether the sprite is
    /// visible and its name.
    /// </summary>
    static string Shown(tk2dSprite s) => s.gameObject.activeSelf ? s.CurrentSpriteName : null;

    [Theory]
    [InlineData(2, false, "10元", "coin_icon", "coin_icon", "加送20%")]
    [InlineData(3, true, "6元", "jewel_icon", null, null)]
    [InlineData(4, true, "20元", "power_icon", "power_icon", null)]
    [InlineData(4, false, "30元", "power_icon", "power_icon", null)]
    [InlineData(1, false, "15元", null, null, null)]
    public void ShopItemShowsPriceIconsAndCounts(int id, bool dianXin, string price, string buyIcon, string giftIcon, string discount)
    {
        // The platform changes the price shown for some ids. Id 4 reads "20元" on DianXin and "30元"
        // otherwise.
        if (dianXin)
        {
            PlatformSetting.Instance.PlatformType = PlatformItemType.DianXin;
        }
        ShopItem item = Item(id);
        Assert.Equal(price, item.BuyButtonText.text);
        Assert.True(item.GetButton.enabled);
        Assert.Equal(ShopData.Instance.GetIconSpriteName(id), item.IconSprite.CurrentSpriteName);
        Assert.Equal(ShopData.Instance.GetBuyCount(id), item.BuyCountText.text);
        Assert.Equal(buyIcon, Shown(item.BuyIconSprite));
        // Without a buy icon the count text sits at x 40. With a buy icon it sits at x 24.
        Assert.Equal(buyIcon == null ? 40 : 24, item.BuyCountText.transform.localPosition.x);
        Assert.Equal(giftIcon, Shown(item.GiftIconSprite));
        Assert.Equal(discount, item.GiftCountText.gameObject.activeSelf ? item.GiftCountText.text : null);
    }

    [Theory]
    [InlineData(2, true, "PAY003", 12000, 0, 0, "Purchase_Gold_12000")]
    [InlineData(3, true, "PAY004", 0, 100, 0, "Purchase_Jewel_100")]
    [InlineData(4, true, "PAY002", 0, 0, 40, "Purchase_Strength_Gift")]
    [InlineData(2, false, "PAY003", 0, 0, 0, null)]
    public void BuyingThroughTheConfirmBoxAddsGoodsAndGiftWhenPaid(int id, bool paid, string payCode, int coin, int jewel, int strength, string evt)
    {
        BillingSdk.AnswerPaid = paid;
        ShopItem item = Item(id);
        // AnalyticsSdk.Events may already hold entries, so only the change in its count is
        // checked.
        int events = AnalyticsSdk.Events.Count;
        item.SendMessage("BuyOnClick");
        GameObject confirm = ShopManage.Instance.gameObject;
        Assert.True(confirm.activeSelf);
        // Clicking buy only opens the confirm box. No coins or strength are added before
        // SureOnClick.
        Assert.Equal(0, PlayerData.Instance.GetItemNum(PlayerData.ItemType.Coin) + PlayerPrefs.GetInt("Strength"));
        confirm.SendMessage("SureOnClick");
        Assert.Equal(payCode, BillingSdk.LastPayCode);
        // A failed payment leaves the confirm box open, adds nothing and logs no event.
        Assert.Equal(!paid, confirm.activeSelf);
        Assert.Equal(coin, PlayerData.Instance.GetItemNum(PlayerData.ItemType.Coin));
        Assert.Equal(jewel, PlayerData.Instance.GetItemNum(PlayerData.ItemType.Jewel));
        Assert.Equal(strength, PlayerPrefs.GetInt("Strength"));
        Assert.Equal(paid ? events + 1 : events, AnalyticsSdk.Events.Count);
        if (paid)
        {
            Assert.Equal(evt, AnalyticsSdk.Events[^1]);
        }
    }

    [Fact]
    public void TheDoubleCoinIsBoughtOnce()
    {
        BillingSdk.AnswerPaid = true;
        ShopItem item = Item(1);
        item.SendMessage("BuyOnClick");
        ShopManage.Instance.SendMessage("SureOnClick");
        // The permanent double coin sets ForeverMultipleCoin to 1 and changes the button text.
        Assert.Equal(1, PlayerData.Instance.GetForeverMultipleCoin());
        Assert.Equal("已激活", item.BuyButtonText.text);
        Assert.Equal("Purchase_DoubleCoin_forever", AnalyticsSdk.Events[^1]);
        int events = AnalyticsSdk.Events.Count;
        // Init again must keep the activated text and disable the button, so a second buy attempt
        // logs no new event.
        item.Init(1);
        Assert.Equal("已激活", item.BuyButtonText.text);
        Assert.False(item.GetButton.enabled);
        item.SendMessage("BuyOnClick");
        ShopManage.Instance.SendMessage("SureOnClick");
        Assert.Equal(events, AnalyticsSdk.Events.Count);
    }

    static ShopItemShowBox ShowBox(int id)
    {
        ShopItemShowBox box = MenuKit.Make<ShopItemShowBox>();
        // Outline is switched on here so that the outline color checked later has an effect.
        box.DescText.EnableOutline = true;
        UIController.Instance.boxes[(int)UIBoxType.ShopItemShowBox] = box;
        UIController.Instance.Init();
        ShopItemShowBox.Instance.Init(id);
        UIController.Instance.Show(UIBoxType.ShopItemShowBox);
        // 0.5 s lets the show animation finish, which the later scale check of Vector3.one depends
        // on.
        Play(0.5f);
        return box;
    }

    [Theory]
    [InlineData(4, false, "体力礼包", "30元领取", "仅需30元即可获得40体力", "30")]
    [InlineData(4, true, "体力礼包", "20元领取", "仅需20元即可获得40体力", "30")]
    [InlineData(1, false, "永久双倍金币", "15元激活", "永久获得双倍金币", null)]
    public void ShowBoxFillsItsTextsPerPayConfig(int id, bool dianXin, string title, string button, string desc, string count)
    {
        if (dianXin)
        {
            PlatformSetting.Instance.PlatformType = PlatformItemType.DianXin;
        }
        ShopItemShowBox box = ShowBox(id);
        Assert.Equal(title, box.TitleText.text);
        Assert.Equal(button, box.GetBtText.text);
        Assert.Equal(desc, box.DescText.text);
        // A null count means the gift count label must be hidden, as it is for the double-coin
        // item, id 1.
        Assert.Equal(count, box.GiftCount.gameObject.activeSelf ? box.GiftCount.text : null);
        Assert.Equal("", box.AddCount.text);
        Assert.Equal(ShopData.Instance.GetIconSpriteName(id), box.GiftType.CurrentSpriteName);
        Assert.Equal("close_bt", box.CloseBtSprite.CurrentSpriteName);
        Assert.Equal(new Color(0.4f, 0.2f, 0, 1), box.DescText.OutlineColor);
        Assert.Equal(Vector3.one, box.transform.localScale);
    }

    [Theory]
    [InlineData(4, true, "PAY002", 40, 0)]
    [InlineData(1, true, "PAY001", 0, 1)]
    [InlineData(4, false, "PAY002", 0, 0)]
    public void ShowBoxConfirmPaysAndAddsWhenPaid(int id, bool paid, string payCode, int strength, int doubleCoin)
    {
        BillingSdk.AnswerPaid = paid;
        ShopItemShowBox box = ShowBox(id);
        box.SendMessage("ConfirmBtOnClick");
        // After a successful payment the box is expected to close within 0.4 s. After a failed one
        // it stays open.
        Play(0.4f);
        Assert.Equal(payCode, BillingSdk.LastPayCode);
        Assert.Equal(strength, PlayerPrefs.GetInt("Strength"));
        Assert.Equal(doubleCoin, PlayerData.Instance.GetForeverMultipleCoin());
        Assert.Equal(!paid, box.gameObject.activeSelf);
    }

    [Fact]
    public void EscapeHidesTheShowBox()
    {
        ShopItemShowBox box = ShowBox(4);
        Host.HoldKey("escape");
        Play(0.4f);
        Assert.False(box.gameObject.activeSelf);
        // Closing the box returns input to the UI event layer.
        Assert.Equal(EventLayer.UI, EventLayerController.Instance.CurEventLayer);
    }
}
