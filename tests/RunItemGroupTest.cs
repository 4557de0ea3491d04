/*
 * Tests item groups from the pools. A group is spawned and initialised, its items are laid out
 * frame by frame and then reset, and a group the player leaves is recycled into a new group at the
 * far end of the track. The pools are created by Scene.Build, and the second test lets
 * CreateItemGroupManage run with the player.
 */
using PathologicalGames;
using UnityEngine;
using Xunit;

public class RunItemGroupTest : GameTest
{
    [Fact]
    public void GroupSpawnsItsItemsOnePerFrameAndResetDespawnsThem()
    {
        // The game controller is disabled so the run does not move or add groups while one group
        // is checked by hand.
        Scene.Build().enabled = false;
        ItemGroup group = PoolManager.Pools["ItemGroupPool"].Spawn("ItemGroup", null).GetComponent<ItemGroup>();
        group.Init(101);
        // Init places the first item at once and then one more each frame, giving 1, 2 and then 3
        // items.
        Assert.Single(group.itemList);
        Assert.Equal(55, group.transform.FindChild("LeaveItemGroupCollider").localPosition.z);
        Play(Frame);
        Assert.Equal(2, group.itemList.Count);
        Play(Frame);
        Transform[] items = group.itemList.ToArray();
        Assert.Equal(new[] { "Magnet", "NewAddCoinItem", "MovingObstacle" }, System.Array.ConvertAll(items, t => t.name));
        Assert.True(items[0].localPosition == new Vector3(0, 0, 10));
        Assert.True(items[1].localPosition == new Vector3(-2.5f, 0, 25));
        Assert.True(items[2].localPosition == new Vector3(2.5f, 0, 40));
        Assert.True(items[0].GetComponent<Magnet>().particle.isPlaying);

        // Reset hides the first item at once. The rest are despawned over the next frames, and
        // isItemGroupFinishReset turns true only when itemList is empty.
        Assert.Equal(50, group.Reset());
        Assert.False(items[0].gameObject.activeSelf);
        Assert.False(items[0].GetComponent<Magnet>().particle.isPlaying);
        Assert.True(items[2].gameObject.activeSelf);
        Assert.False(group.isItemGroupFinishReset);
        Play(3 * Frame);
        Assert.All(items, t => Assert.False(t.gameObject.activeSelf));
        Assert.Empty(group.itemList);
        Assert.True(group.isItemGroupFinishReset);
    }

    [Fact]
    public void LeavingAGroupRecyclesItAfterTheLast()
    {
        Scene.Build();
        Play(0.5f);
        CreateItemGroupManage manage = CreateItemGroupManage.Instance;
        ItemGroup left = manage.itemGroupList[0];
        float end = manage.nextGroupPosZ;
        Transform[] oldItems = left.itemList.ToArray();
        // The leave collider is sent to the player's trigger the way a collision would send it.
        // The group is dropped from the list at once.
        PlayerController.Instance.gameObject.SendMessage("OnTriggerEnter", left.transform.FindChild("LeaveItemGroupCollider").GetComponent<Collider>());
        Assert.Equal(2, manage.itemGroupList.Count);
        Assert.DoesNotContain(left, manage.itemGroupList);
        Play(0.5f);
        Assert.Equal(3, manage.itemGroupList.Count);
        ItemGroup laid = manage.itemGroupList[2];
        // The new group starts where the last one ended, and nextGroupPosZ moves on by its length.
        Assert.Equal(end, laid.transform.localPosition.z);
        Assert.Equal(end + laid.itemGroupLength, manage.nextGroupPosZ);
        Assert.Equal(ItemGroupData.Instance.GetItemGroupLength(laid.itemGroupId), laid.itemGroupLength);
        // Old items must either be hidden or reused in the new group.
        Assert.All(oldItems, t => Assert.True(!t.gameObject.activeSelf || laid.itemList.Contains(t)));
        Assert.All(manage.itemGroupList, g => Assert.Equal(ItemGroupData.Instance.GetItemGroupContent(g.itemGroupId).Split('|').Length, g.itemList.Count));
    }
}
