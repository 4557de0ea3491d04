/// <summary>
/// Reads upgrade settings from Data/ItemUpgradeData, keyed by string ids: name, description,
/// maximum level, use time, cost type and cost amount. The numeric getters use int.Parse, so an
/// unknown id, which yields an empty string, throws a FormatException. GetMCostNum reads the
/// CostNum column.
/// </summary>
public class ItemUpgradeData : IData
{
    private static ItemUpgradeData instance;
    private ItemUpgradeData()
    {
        InitData("Data/ItemUpgradeData");
    }
    public static ItemUpgradeData Instance
    {
        get 
        {
            if (instance == null)
            {
                instance = new ItemUpgradeData();
            }
            return instance;
        }
    }
    public string GetName(string Id)
    {
        return GetProperty("Name", Id);
    }
    public string GetDesc(string Id)
    {
        return GetProperty("Desc", Id);
    }
    public int GetMaxLevel(string Id)
    {
        return int.Parse(GetProperty("MaxLevel",Id));
    }
    public int GetUseTime(string Id)
    {
        return int.Parse(GetProperty("UseTime", Id));
    }
    public string GetCostType(string Id)
    {
        return GetProperty("CostType", Id);
    }
    public int GetMCostNum(string Id)
    {
        return int.Parse(GetProperty("CostNum",Id));
    }
}
