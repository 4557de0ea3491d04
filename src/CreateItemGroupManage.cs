using System.Collections;
using System.Collections.Generic;
using PathologicalGames;
using UnityEngine;

/// <summary>
/// Lays the item groups end to end along z and recycles the ones the player has left.
/// </summary>
public class CreateItemGroupManage : MonoSingletonBase<CreateItemGroupManage>
{
    /// <summary>
    /// Id of the first group of the first difficulty block.
    /// </summary>
    private const int FirstGroupId = 101;
    /// <summary>
    /// Groups laid ahead of the player.
    /// </summary>
    public int startGroupCount = 3;
    [HideInInspector]
    public List<ItemGroup> itemGroupList = new List<ItemGroup>();
    [HideInInspector]
    public float nextGroupPosZ;
    SpawnPool itemGroupPool;

    public void Init()
    {
        itemGroupPool = PoolManager.Pools["ItemGroupPool"];
        itemGroupList.Clear();
        nextGroupPosZ = 0;
        for (int i = 0; i < startGroupCount; i++)
        {
            CreateItemGroup();
        }
    }

    /// <summary>
    /// Spawns a random group of the first difficulty block after the last one.
    /// </summary>
    private void CreateItemGroup()
    {
        int count = ItemGroupData.Instance.GetDifficultyTypeCount(FirstGroupId);
        ItemGroup group = itemGroupPool.Spawn("ItemGroup", transform).GetComponent<ItemGroup>();
        group.transform.localPosition = new Vector3(0, 0, nextGroupPosZ);
        group.Init(FirstGroupId + Random.Range(0, count));
        nextGroupPosZ += group.itemGroupLength;
        itemGroupList.Add(group);
    }

    /// <summary>
    /// Resets the group the player has left, despawns it once its items are back in their pool,
    /// and lays a new group after the last.
    /// </summary>
    public void RecycleItemGroup(ItemGroup group)
    {
        itemGroupList.Remove(group);
        group.isItemGroupFinishReset = false;
        group.Reset();
        StartCoroutine(DespawnWhenReset(group));
    }

    IEnumerator DespawnWhenReset(ItemGroup group)
    {
        while (!group.isItemGroupFinishReset)
        {
            yield return 0;
        }
        itemGroupPool.Despawn(group.transform, itemGroupPool.transform);
        CreateItemGroup();
    }
}
