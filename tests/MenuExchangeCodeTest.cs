/*
 * Tests the exchange-code box. A code is typed into a tk2dUITextInput and sent with the sure
 * button, and each test then checks the award, the stored codes, the player's items or the timed
 * hint. The constructor builds one input and one box for each test. Code makes a signed code from
 * a body by appending a two-digit base-36 checksum.
 */
using UnityEngine;
using Xunit;

public class MenuExchangeCodeTest : GameTest
{
    readonly tk2dUITextInput input;
    readonly KeyConversionControl box;

    public MenuExchangeCodeTest()
    {
        input = new GameObject("input").AddComponent<tk2dUITextInput>();
        box = MenuKit.Make<KeyConversionControl>();
        // The hint gets an EasyFontTextMesh to carry its text and starts hidden, so the tests can
        // see it turn on.
        box.DisableKeyHint.gameObject.AddComponent<EasyFontTextMesh>();
        box.DisableKeyHint.gameObject.SetActive(false);
    }

    /// <summary>
    /// Each character's base-36 index is weighted by its 1-based position, and the sum modulo 1296
    /// is written as two base-36 digits. Example: body "ab" sums 1×10 + 2×11 = 32, giving "ab0w". A
    /// character outside the alphabet counts as -1.
    /// </summary>
    static string Code(string body)
    {
        const string d = "0123456789abcdefghijklmnopqrstuvwxyz";
        int sum = 0;
        for (int i = 0; i < body.Length; i++)
        {
            sum += (i + 1) * d.IndexOf(body[i]);
        }
        return body + d[sum % 1296 / 36] + d[sum % 36];
    }

    void Redeem(string code)
    {
        input.Text = code;
        box.SendMessage("SureBtOnClick");
    }

    [Fact]
    public void AValidCodeGivesCoinsAndShieldsAndIsStored()
    {
        string code = Code("ab12cd34ef56");
        // "ab12cd34ef56" signs to "ab12cd34ef56hp" (sum 637 gives digits 17 and 25). The
        // uppercased form with a space and a dash, "AB12 CD3-4EF56HP", must still be accepted, and
        // the plain lowercase code is what gets stored.
        Redeem(code.ToUpper().Insert(7, "-").Insert(4, " "));
        Assert.True(box.Award.gameObject.activeSelf);
        Assert.Equal(5000, PlayerData.Instance.GetItemNum(PlayerData.ItemType.Coin));
        Assert.Equal(2, PlayerData.Instance.GetItemNum(PlayerData.ItemType.ProtectShield));
        Assert.Equal(new[] { code }, PlayerData.Instance.GetExchangeCodes());
    }

    [Theory]
    [InlineData("ab12cd34ef5#", true, null)]
    [InlineData("ab12cd34ef5", true, null)]
    [InlineData("ab12cd34ef5600", false, null)]
    [InlineData("ab12cd34ef56", true, "abzzzzzzzzzz")]
    public void ABadOrUsedCodeShowsTheHint(string body, bool sign, string redeemedBody)
    {
        int coins = redeemedBody == null ? 0 : 5000;
        // A first code is redeemed here, so the coin count to expect afterwards is 5000 instead of
        // 0.
        if (redeemedBody != null)
        {
            Redeem(Code(redeemedBody));
        }
        Redeem(sign ? Code(body) : body);
        Transform hint = box.DisableKeyHint;
        Assert.True(hint.gameObject.activeSelf);
        Assert.Equal("兑换码无效或已被使用", hint.GetComponent<EasyFontTextMesh>().text);
        Assert.False(box.Award.gameObject.activeSelf);
        Assert.Equal(coins, PlayerData.Instance.GetItemNum(PlayerData.ItemType.Coin));
        // The hint is expected to hide by itself within 1.2 s.
        Play(1.2f);
        Assert.False(hint.gameObject.activeSelf);
    }
}
