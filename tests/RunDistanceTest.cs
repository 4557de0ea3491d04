/*
 * Tests the run-distance milestone text in the endless mode ("WuJin") and the level mode
 * ("XunBao"). Start writes the mode to PlayerPrefs, builds the scene and plays one frame so the
 * run initialises, then returns the text mesh of the RunDistance object. RunPast puts the run just
 * short of a distance and plays a frame to cross it, and the tests then read runSpeed and the
 * text.
 */
using UnityEngine;
using Xunit;

public class RunDistanceTest : GameTest
{
    static EasyFontTextMesh Start(string mode)
    {
        PlayerPrefs.SetString("GameMode", mode);
        Scene.Build();
        Play(Frame);
        return Object.FindObjectOfType<RunDistance>().GetComponent<EasyFontTextMesh>();
    }

    static void RunPast(float distance)
    {
        // Starting 0.1 short means the mark is crossed during the played frame rather than set
        // directly.
        GameData.Instance.runDistance = distance - 0.1f;
        Play(Frame);
    }

    [Fact]
    public void EndlessRunShowsMilestonesAndSpeedsUpToTheMax()
    {
        EasyFontTextMesh text = Start("WuJin");
        float speed = GameData.Instance.runSpeed;
        foreach (int milestone in new[] { 500, 1000, 2000, 4000, 6000 })
        {
            // Ten metres before each milestone the speed must not have changed. Crossing the
            // milestone adds 2 to both runSpeed and origRunSpeed.
            RunPast(milestone - 10);
            Assert.Equal(speed, GameData.Instance.runSpeed);
            RunPast(milestone);
            speed += 2;
            Assert.Equal(milestone + "m", text.text);
            Assert.Equal(speed, GameData.Instance.runSpeed);
            Assert.Equal(speed, GameData.Instance.origRunSpeed);
        }
        // With the speed already at maxRunSpeed, the 8000 m milestone still shows its text but
        // must not push the speed beyond the cap.
        GameData.Instance.runSpeed = GameData.Instance.maxRunSpeed;
        RunPast(8000);
        Assert.Equal("8000m", text.text);
        Assert.Equal(GameData.Instance.maxRunSpeed, GameData.Instance.runSpeed);
    }

    [Fact]
    public void DisabledMilestoneTextNeitherCountsNorPilesUp()
    {
        EasyFontTextMesh text = Start("WuJin");
        float speed = GameData.Instance.runSpeed;
        // While the text is inactive, crossing 500 m must not speed up the run. After it is
        // re-enabled, passing 1000 m shows "500m" and adds only one step of 2.
        text.gameObject.SetActive(false);
        RunPast(500);
        Assert.Equal(speed, GameData.Instance.runSpeed);
        text.gameObject.SetActive(true);
        RunPast(1000);
        Assert.Equal("500m", text.text);
        Assert.Equal(speed + 2, GameData.Instance.runSpeed);
    }

    [Fact]
    public void LevelRunShowsNoMilestone()
    {
        EasyFontTextMesh text = Start("XunBao");
        float speed = GameData.Instance.runSpeed;
        RunPast(1000);
        Assert.Equal("", text.text);
        Assert.Equal(speed, GameData.Instance.runSpeed);
    }
}
