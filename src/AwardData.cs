/// <summary>
/// Read-only view of the Data/AwardData table: the awards a level drops or gives for its stars.
/// It is loaded once, on the first access to Instance.
/// </summary>
public class AwardData : IData
{
    private static AwardData instance;

    private AwardData()
    {
        InitData("Data/AwardData");
    }

    public static AwardData Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new AwardData();
            }
            return instance;
        }
    }

    public string GetName(int id)
    {
        return GetProperty("Name", id);
    }

    /// <summary>
    /// The item type name of the award, e.g. "Coin".
    /// </summary>
    public string GetItemType(int id)
    {
        return GetProperty("ItemType", id);
    }

    public string GetIcon(int id)
    {
        return GetProperty("Icon", id);
    }
}
