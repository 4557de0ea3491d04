/*
 * Tests for the menu box controller, a sliding lock box and a pay button. Boxes are registered by
 * type in UIController.Instance.boxes, shown and hidden through the controller, and the escape key
 * is fed through Host.HoldKey followed by one played frame. Probe boxes count their Init and Back
 * calls, so each test can check which box the controller reached.
 */
using System;
using System.IO;
using CarrierBilling;
using UnityEngine;
using Xunit;

public class MenuProbeBox : UIBoxBase
{
    public int inits, backs;
    public override void Init() => inits++;
    public override void Show() => gameObject.SetActive(true);
    public override void Hide() => gameObject.SetActive(false);
    public override void Back() => backs++;
}

public class MenuBoxTest : GameTest
{
    /// <summary>
    /// The component comes back from MenuKit.Make active, so it is switched off again to start
    /// hidden. It is then stored at its enum index, which is where UIController looks it up.
    /// </summary>
    static T Box<T>(UIBoxType type) where T : UIBoxBase
    {
        T box = MenuKit.Make<T>();
        box.gameObject.SetActive(false);
        UIController.Instance.boxes[(int)type] = box;
        return box;
    }

    [Fact]
    public void UIControllerInitsBoxesAndSendsEscapeToTheLatestShownBox()
    {
        MenuProbeBox a = Box<MenuProbeBox>(UIBoxType.SettingBox);
        MenuProbeBox b = Box<MenuProbeBox>(UIBoxType.ShopBox);
        UIController ui = UIController.Instance;
        // Init runs once over the registered boxes, which gives the single Init counted on each
        // probe.
        ui.Init();
        ui.Show(UIBoxType.SettingBox);
        ui.Show(UIBoxType.ShopBox);
        Assert.Equal(UIBoxType.ShopBox, ui.curBoxType);
        ui.Hide(UIBoxType.ShopBox);
        Assert.Equal(UIBoxType.SettingBox, ui.curBoxType);
        // Escape is expected to reach only SettingBox, the box that becomes current again once
        // ShopBox is hidden.
        Host.HoldKey("escape");
        Play(Frame);
        ui.Hide(UIBoxType.SettingBox);
        // With both boxes hidden this escape should reach no box, so the counts stay a.backs 1 and
        // b.backs 0.
        Host.HoldKey("escape");
        Play(Frame);
        Assert.Equal((1, 1, 1, 0), (a.inits, b.inits, a.backs, b.backs));
    }

    [Fact]
    public void LockBoxSlidesInAndOutIgnoringBackWhileSliding()
    {
        LockWuJinBoxControl box = Box<LockWuJinBoxControl>(UIBoxType.LockWuJinBox);
        UIController.Instance.Show(UIBoxType.LockWuJinBox);
        Assert.Equal(800, box.transform.localPosition.y);
        // A Back during the slide-in is expected to be ignored, since the box is still active and
        // resting at y 80 after 0.4 s.
        box.Back();
        Play(0.4f);
        Assert.True(box.gameObject.activeSelf);
        Assert.Equal(80, box.transform.localPosition.y);
        // This Back starts the slide-out. The box is still active after 0.2 s and off by 0.4 s,
        // back at y 800.
        box.Back();
        Play(0.2f);
        Assert.True(box.gameObject.activeSelf);
        Play(0.2f);
        Assert.False(box.gameObject.activeSelf);
        Assert.Equal(800, box.transform.localPosition.y);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void ChallengeSetsLevelModeAndShowsTheModelBox(bool high)
    {
        QualitySetting.IsHighQuality = high;
        PlayerData.Instance.SetGameMode("WuJin");
        MenuProbeBox main = Box<MenuProbeBox>(UIBoxType.MainInterface);
        MenuProbeBox model = Box<MenuProbeBox>(UIBoxType.ModelBox);
        LockWuJinBoxControl box = Box<LockWuJinBoxControl>(UIBoxType.LockWuJinBox);
        UIController ui = UIController.Instance;
        ui.Show(UIBoxType.MainInterface);
        ui.Show(UIBoxType.LockWuJinBox);
        // 0.4 s lets the lock box finish sliding in before the click.
        Play(0.4f);
        box.SendMessage("ChallengeOnClick");
        Assert.Equal("XunBao", PlayerData.Instance.GetGameMode());
        Assert.Equal(UIBoxType.ModelBox, ui.curBoxType);
        // On low quality the model box shows at once. On high quality it appears only between 0.15
        // s and 0.25 s after the click.
        Assert.Equal(!high, model.gameObject.activeSelf);
        Play(0.15f);
        Assert.Equal(!high, model.gameObject.activeSelf);
        Play(0.1f);
        Assert.True(model.gameObject.activeSelf);
        Play(0.1f);
        Assert.False(box.gameObject.activeSelf);
        ui.Hide(UIBoxType.ModelBox);
        Host.HoldKey("escape");
        Play(Frame);
        Assert.Equal(0, main.backs + model.backs);
    }

    [Theory]
    [InlineData(false, "Pay Fail3")]
    [InlineData(true, "Pay Success3")]
    public void PayTestClickPaysItsIdAndLogsTheResult(bool paid, string log)
    {
        BillingSdk.AnswerPaid = paid;
        GameObject go = new GameObject("PayTest");
        go.AddComponent<Collider>();
        go.AddComponent<PayTest>().PayID = 3;
        // Console output is captured so the pay result can be checked. The old writer is restored
        // in finally so later tests still print.
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            go.SendMessage("OnMouseDown");
        }
        finally
        {
            Console.SetOut(console);
        }
        // PayID 3 is formatted with three digits into the pay code, and the logged line ends in
        // that same id.
        Assert.Equal("PAY003", BillingSdk.LastPayCode);
        Assert.Contains(log, output.ToString());
    }
}
