/*
 * Tests run start-up and the resume dialog. Each test builds the scene, changes PlayerPrefs or
 * GameData, plays at least one frame so initialisation runs, and sends OnApplicationPause to the
 * controller's object. The start-up checks cover fog, speed, mode, coin multiple, mission and road
 * layout.
 */
using UnityEngine;
using Xunit;

public class RunStartTest : GameTest
{
    [Fact]
    public void LowQualityPullsTheFogCloser()
    {
        QualitySetting.IsHighQuality = false;
        Scene.Build();
        Play(Frame);
        Assert.Equal(20, RenderSettings.fogStartDistance);
        Assert.Equal(80, RenderSettings.fogEndDistance);
    }

    [Theory]
    [InlineData(2, "XunBao", 0, 22f, false, 1, 1000)]
    [InlineData(3, "WuJin", 1, 24f, true, 2, 5000)]
    public void InitSetsTheRunForTheSavedLevelAndMode(int level, string mode, int forever, float speed, bool endless, int multiple, int target)
    {
        PlayerPrefs.SetInt("SelectedLevel", level);
        PlayerPrefs.SetString("GameMode", mode);
        PlayerPrefs.SetInt("ForeverMultipleCoin", forever);
        Scene.Build();
        // These values are set before the first frame so the test can check that initialisation
        // resets them.
        GameData.Instance.IsDead = true;
        GameData.Instance.ScoreCount = 7;
        Play(Frame);
        GameData data = GameData.Instance;
        // Level 2 in level mode starts at speed 22 with a mission target of 1000. Level 3 endless
        // starts at 24 with a target of 5000, and the saved double coin gives multiple 2.
        Assert.Equal(speed, data.runSpeed);
        Assert.Equal(endless, data.IsWuJingMode);
        Assert.Equal(multiple, data.CoinMultiple);
        Assert.False(data.IsDead);
        Assert.Equal(0, data.ScoreCount);
        Assert.Equal(level, MissionCheckManager.Instance.missionId);
        Assert.Equal(target, MissionCheckManager.Instance.targetNum);
        // Three road pieces are laid out, the third at z 120.
        Assert.Equal(3, CreateRoadManage.Instance.transform.childCount);
        Assert.Equal(120, CreateRoadManage.Instance.transform.GetChild(2).localPosition.z);
    }

    [Fact]
    public void ResumeDialogPausesTheRunUntilBack()
    {
        GameController game = Scene.Build();
        Play(Frame);
        // A false pause message (the app coming back) must open the resume box and freeze the
        // distance.
        game.gameObject.SendMessage("OnApplicationPause", false);
        float distance = GameData.Instance.runDistance;
        Play(1f);
        Assert.True(GameResumeBox.Instance.gameObject.activeSelf);
        Assert.Equal(distance, GameData.Instance.runDistance);
        GameResumeBox.Instance.Back();
        Play(1f);
        Assert.False(GameData.Instance.IsPause);
        Assert.False(GameResumeBox.Instance.gameObject.activeSelf);
        // After Back the run resumes and the distance grows by 20 in the next second.
        Assert.Equal(distance + 20, GameData.Instance.runDistance, 3);
    }

    [Theory]
    [InlineData("isWin", true)]
    [InlineData("IsDead", true)]
    [InlineData("IsPause", true)]
    [InlineData("isStartRun", false)]
    public void NoResumeDialogOutsideARunningRun(string field, bool value)
    {
        GameController game = Scene.Build();
        Play(Frame);
        // Any one of these states must stop the pause messages from opening the box. IsPause stays
        // as set and is not turned on by them.
        typeof(GameData).GetField(field).SetValue(GameData.Instance, value);
        game.gameObject.SendMessage("OnApplicationPause", false);
        game.gameObject.SendMessage("OnApplicationPause", true);
        Assert.False(GameResumeBox.Instance.gameObject.activeSelf);
        Assert.Equal(field == "IsPause", GameData.Instance.IsPause);
    }
}
