/*
 * Builds the scene, calls Play(1f), then asserts the start flag is set, fog starts at 30 and three
 * item groups exist.
 */
using UnityEngine;
using Xunit;

public class StartTest : GameTest
{
    [Fact]
    public void TheStartRunsTheGameScene()
    {
        Scene.Build();
        Play(1f);
        Assert.True(GameData.Instance.isStartRun);
        Assert.Equal(30, RenderSettings.fogStartDistance);
        Assert.Equal(3, CreateItemGroupManage.Instance.itemGroupList.Count);
    }
}
