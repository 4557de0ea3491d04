/*
 * Tests small effect components, each built on a bare GameObject and driven by played time or a
 * held key. They cover a blinking cursor, a label that types itself out, a jelly scale shake, a
 * drop-and-reset test object with a particle effect, an animator that ignores the time scale, and
 * the IDTool splitting helpers.
 */
using UnityEngine;
using Xunit;

public class RunEffectsTest : GameTest
{
    [Fact]
    public void CursorBlinksInOverPointEightAndOutOverPointFive()
    {
        GameObject go = new GameObject("Cursor");
        TextMesh cursor = go.AddComponent<TextMesh>();
        go.AddComponent<CursorFlash>();
        Assert.Equal(0, cursor.color.a);
        // Alpha rises over 0.8 s (0.5 at 0.4 s) and falls over 0.5 s (0.5 at 0.25 s after the
        // peak), a 1.3 s cycle. At 1.7 s the cursor is 0.4 s into the next rise, so alpha is again
        // 0.5.
        Play(0.4f);
        Assert.Equal(0.5f, cursor.color.a, 1);
        Play(0.4f);
        Assert.Equal(1f, cursor.color.a, 1);
        Play(0.25f);
        Assert.Equal(0.5f, cursor.color.a, 1);
        Play(0.65f);
        Assert.Equal(0.5f, cursor.color.a, 1);
        // The green channel stays at byte value 184 through the blink.
        Assert.Equal(184f / 255f, cursor.color.g, 4);
    }

    [Fact]
    public void EmptyLabelTypesOneCharacterAtATimeUntilDisabled()
    {
        GameObject go = new GameObject("Label");
        TextMesh label = go.AddComponent<TextMesh>();
        go.AddComponent<EnptyLableControl>();
        Assert.Equal("", label.text);
        // One character appears every 0.3 s, so all nine characters are shown at 2.7 s.
        Play(0.3f);
        Assert.Equal("请", label.text);
        Play(2.4f);
        Assert.Equal("请输入兑换码。。。", label.text);
        // The label is expected to empty after a 0.9 s pause and then start typing again. Two
        // characters are shown 0.6 s later.
        Play(0.9f);
        Assert.Equal("", label.text);
        Play(0.6f);
        Assert.Equal("请输", label.text);
        // Disabling the object stops the typing, and the text stays as it was.
        go.SetActive(false);
        Play(1f);
        Assert.Equal("请输", label.text);
    }

    [Fact]
    public void JellyShakesAndReturnsToItsScaleWhenDisabled()
    {
        GameObject go = new GameObject("Jelly");
        go.SetActive(false);
        JellyEffect jelly = go.AddComponent<JellyEffect>();
        // OriScale is set while the object is inactive, so the effect starts from it on
        // activation.
        jelly.OriScale = new Vector3(2, 2, 2);
        go.SetActive(true);
        Play(0.3f);
        Assert.True(go.transform.localScale != jelly.OriScale);
        go.SetActive(false);
        Play(0.3f);
        Assert.True(go.transform.localScale == jelly.OriScale);
    }

    [Fact]
    public void TestObjectDropsWithItsEffectAndResetsUp()
    {
        GameObject go = new GameObject("test");
        go.transform.position = new Vector3(3, 5, 7);
        test drop = go.AddComponent<test>();
        drop.Par = new GameObject("Par").AddComponent<ParticleSystem>();
        drop.Par.gameObject.SetActive(false);
        // After pressing c the object is still falling at 1.1 s, with the particle idle. By 1.4 s
        // it has landed at y 0 with x and z kept, and the particle shown and playing.
        Host.HoldKey("c");
        Play(1.1f);
        Assert.False(drop.Par.isPlaying);
        Assert.True(go.transform.position.y > 0);
        Play(0.3f);
        Assert.True(drop.Par.isPlaying && drop.Par.gameObject.activeSelf);
        Assert.True(go.transform.position == new Vector3(3, 0, 7));
        // Pressing r puts the object at (0, 20, 0), not its starting position, and stops and hides
        // the particle.
        Host.HoldKey("r");
        Play(Frame);
        Assert.True(go.transform.position == new Vector3(0, 20, 0));
        Assert.False(drop.Par.isPlaying || drop.Par.gameObject.activeSelf);
    }

    [Theory]
    [InlineData(0f)]
    [InlineData(0.5f)]
    public void UISpriteAnimatorRunsOnRealTime(float timeScale)
    {
        new GameObject("tk2dUIManager").AddComponent<tk2dUIManager>();
        tk2dUISpriteAnimator animator = new GameObject("Animator").AddComponent<tk2dUISpriteAnimator>();
        // With timeScale 0 or 0.5 the clip must still advance the full 0.5 s of real time.
        Time.timeScale = timeScale;
        Play(0.5f);
        Assert.Equal(0.5f, animator.ClipTimeSeconds, 3);
    }

    [Theory]
    [InlineData("GetLevel", 1205, 5)]
    [InlineData("GetModelKind", 1205, 12)]
    [InlineData("GetHPStep", 250.7f, 2)]
    [InlineData("GetAttackStep", 199.9f, 1)]
    [InlineData("GetProtectStep", 81f, 2)]
    public void IdToolSplitsIdsAndSteps(string method, object value, int expected)
    {
        // Reflection with an object argument lets one theory cover both int and float parameters.
        // Example: 1205 gives level 5 and model kind 12.
        Assert.Equal(expected, typeof(IDTool).GetMethod(method).Invoke(null, new[] { value }));
    }
}
