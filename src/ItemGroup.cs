/*
 * Fills a pooled road segment with items read from ItemGroupData. Init loads the group's content
 * string, length and road type by id, then CreateItem spawns the items from the shared "ItemPool"
 * one per frame and places the leave collider past the group's end. Reset sends the items back to
 * the pool one per frame and sets isItemGroupFinishReset when it is done, so callers must wait for
 * that flag rather than rely on the return value. itemList is the state that both coroutines walk.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PathologicalGames;
using UnityEngine;

public class ItemGroup : MonoBehaviour {
    /// <summary>
    /// This is a temporary collection of the prop data, stored in the transition pedal for easy archiving.
    /// </summary>
    public string itemGroupDataContent = string.Empty;
    /// <summary>
    /// 轨道类型
    /// </summary>
    public RoadType roadType;
    [HideInInspector]
    public bool isItemGroupFinishReset;
    /// <summary>
    /// 单元组长度
    /// </summary>
    public float itemGroupLength;
    public int itemGroupId;
    /// <summary>
    /// 道具位置差, 是否是改变了的
    /// </summary>
    bool isModify;
    /// <summary>
    /// 道具子集
    /// </summary>
    [HideInInspector]
    public List<Transform>itemList = new List<Transform>();
    SpawnPool itemPool;
    /// <summary>
    /// 道具
    /// </summary>
    private Transform item;
    /// <summary>
    /// 退出道具组游戏的碰撞器
    /// </summary>
    private Transform leaveItemGroup;
    /// <summary>
    /// 存储道具组数据
    /// </summary>
    string[] itemArray;
    /// <summary>
    /// 通过id初始化道具组
    /// </summary>
    /// <param name="Id"></param>
    public void Init(int Id)
    {
        itemGroupId = Id;
        isModify = false;
        if (itemPool == null) itemPool = PoolManager.Pools["ItemPool"];
        // The collider is looked up once and cached; CreateItem moves it, so it must be found
        // before CreateItem runs.
        if (leaveItemGroup == null) leaveItemGroup = transform.FindChild("LeaveItemGroupCollider");
        itemGroupDataContent = ItemGroupData.Instance.GetItemGroupContent(Id);
        itemGroupLength = ItemGroupData.Instance.GetItemGroupLength(Id);
        roadType = ItemGroupData.Instance.GetRoadType(Id);
        CreateItem();
    }
    /// <summary>
    /// 创建道具
    /// </summary>
    private void CreateItem()
    {
        StartCoroutine(CreateItemSlow());
        // This is placed at once, while the items still spawn over later frames; a group of length
        // 30 puts the collider at z = 35, five units past the group's end.
        leaveItemGroup.localPosition = new Vector3(0, 0, itemGroupLength + 5.0f);
    }

    IEnumerator CreateItemSlow()
    {
        itemArray = itemGroupDataContent.StringToAnyTypeArray<string>('|');
        // A null or empty result ends the coroutine and leaves itemList unchanged.
        if (itemArray == null || itemArray.Length == 0 ) yield break;
        if (itemList.Count > 0)
        {
            // Only the references are dropped here; spawned items go back to the pool in
            // ResetSlow.
            itemList.Clear();
        }
        for (int i = 0; i < itemArray.Length; i++)
        {
            // Each entry holds a pool prefab name, then after '^' a local position parsed by
            // StringToVector3 with '*' as separator.
            var itemInfo = itemArray[i].Split('^');
            item = itemPool.Spawn(itemInfo[0], this.transform);
            item.name = itemInfo[0];
            item.GetComponent<ItemBase>().Init();
            item.localPosition = itemInfo[1].StringToVector3('*');
            itemList.Add(item);
            // Waiting for the end of the frame spreads spawning to one item per frame.
            yield return new WaitForEndOfFrame();
        }
        yield return 0;
    }

    void CreateItemUnit()
    {
        // Builds the group from randomly chosen units instead of the stored content and lays them
        // end to end along z; with unit lengths 10 and 20, the second unit's items are offset by z
        // = 10 and the leave collider lands at 35.
        var itemUnitArra = ItemGroupData.Instance.GetItemUnitTypeIds(itemGroupId);
        var pos = Vector3.zero;
        string arraStr;
        float length = 0;
        float totalLength = 0;
        for (int i = 0; i < itemUnitArra.Length; i++)
        {
            arraStr = ItemUnitTypeData.Instance.GetRandomItemUnit(itemUnitArra[i], out length);
            string[] dataArra = arraStr.StringToAnyTypeArray<string>('|');
            for (int iIndex = 0; iIndex < dataArra.Length; iIndex++)
            {
                var itemInfo = dataArra[iIndex].Split('^');
                item = itemPool.Spawn(itemInfo[0], this.transform);
                item.name = itemInfo[0];
                item.GetComponent<ItemBase>().Init();
                item.localPosition = pos + itemInfo[1].StringToVector3('*');
                itemList.Add(item);
            }
            pos += new Vector3(0, 0, length);
            totalLength += length;
        }
        leaveItemGroup.localPosition = new Vector3(0, 0, totalLength + 5.0f);
    }
    /// <summary>
    /// 道具组重置
    /// </summary>
    public float Reset()
    {
        StartCoroutine(ResetSlow());
        // The length is returned at once, while ResetSlow is still despawning the items.
        return itemGroupLength;
    }

    IEnumerator ResetSlow()
    {
        for (int i = 0; i < itemList.Count; i++)
        {
            itemList[i].GetComponent<ItemBase>().Reset();
            // Each item runs its own Reset and is then parented back under the pool's transform.
            itemPool.Despawn(itemList[i], itemPool.transform);
            yield return new WaitForEndOfFrame();
        }
        itemList.Clear();
        // Set only after every item has been despawned and the list cleared.
        isItemGroupFinishReset = true;
        yield return 0;
    }
}
