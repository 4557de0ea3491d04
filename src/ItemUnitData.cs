/// <summary>
/// Reads Data/ItemUnitData, giving a unit's length and content by id. ItemUnitTypeData uses both
/// when it picks a random unit, and a missing row makes float.Parse throw.
/// </summary>
public class ItemUnitData : IData
{
    private static ItemUnitData instance;
    private ItemUnitData()
    {
        InitData("Data/ItemUnitData");
    }
    public static ItemUnitData Instance
    {
        get 
        {
            if (instance == null)
            {
                instance = new ItemUnitData();
            }
            return instance;
        }
    }
    public float GetLength(int Id)
    {
        return float.Parse(GetProperty("Length", Id));
    }
    public string GetContent(int Id)
    {
        return GetProperty("Content", Id);
    }
}
