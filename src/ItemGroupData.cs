/*
 * Reads level segment data from Data/ItemGroupData by numeric id: length, content text, road type,
 * unit type ids and a special-event value.
 */
using System;

public class ItemGroupData : IData
{
    private static ItemGroupData instance;
    private ItemGroupData()
    {
        InitData("Data/ItemGroupData");
    }
    public static ItemGroupData Instance
    {
        get 
        {
            if (instance == null)
            {
                instance = new ItemGroupData();
            }
            return instance;
        }
    }
    public float GetItemGroupLength(int Id)
    {
        return float.Parse(GetProperty("Length", Id));
    }
    public string GetItemGroupContent(int Id)
    {
        return GetProperty("Content",Id);
    }
    public RoadType GetRoadType(int Id)
    {
        // The cell must name a RoadType member, or Enum.Parse throws.
        return (RoadType)Enum.Parse(typeof(RoadType), GetProperty("RoadType", Id));
    }
    public int GetDifficultyTypeCount(int Id)
    {
        // Difficulty counts are read from the first row of each hundred-id block: id 257 becomes
        // 257 - 57 + 1 = 201.
        int index = Id - Id % 100 + 1;
        return int.Parse(GetProperty("DifficultyTypeCount", index));
    }
    public int[] GetItemUnitTypeIds(int Id)
    {
        // The cell holds ids separated by '|'.
        return ConvertTool.StringToAnyTypeArray<int>(GetProperty("ItemUnitTypeIds", Id), '|');
    }
    public int GetSpeciaEvents(int Id)
    {
        return int.Parse(GetProperty("SpeciaEvents",Id));
    }
    
}
