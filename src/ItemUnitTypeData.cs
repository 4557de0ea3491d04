/*
 * Maps an item unit type id to a list of ItemUnitData ids from Data/ItemUnitTypeData and picks one
 * at random, returning that unit's content along with its length.
 */
using System;

public class ItemUnitTypeData : IData
{
    private static ItemUnitTypeData instance;
    private ItemUnitTypeData()
    {
        InitData("Data/ItemUnitTypeData");
    }
    public static ItemUnitTypeData Instance
    {
        get 
        {
            if (instance == null)
            {
                instance = new ItemUnitTypeData();
            }
            return instance;
        }
    }
    public string GetRandomItemUnit(int Id, out float length)
    {
        int[] array = GetItemUnitIds(Id);
        // The int overload of Random.Range excludes its upper bound, so each listed id is equally
        // likely. An empty list leaves no element to take.
        int index = UnityEngine.Random.Range(0, array.Length);
        int _id = array[index];
        length = ItemUnitData.Instance.GetLength(_id);
        return ItemUnitData.Instance.GetContent(_id);
    }
    public int[] GetItemUnitIds(int Id)
    {
        return ConvertTool.StringToAnyTypeArray<int>(GetProperty("ItemUnitIds", Id), '|');
    }
}
