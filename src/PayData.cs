/// <summary>
/// Read-only view of the Data/PayData table, keyed by PayItemType values. It is loaded once, on
/// the first access to Instance.
/// </summary>
public class PayData : IData
{
    private static PayData instance;

    private PayData()
    {
        InitData("Data/PayData");
    }

    public static PayData Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new PayData();
            }
            return instance;
        }
    }

    /// <summary>
    /// The pay id handed to PayBuildPayManage.Pay: a row id of the PayCodeData table.
    /// </summary>
    public int GetPayCode(int id)
    {
        return int.Parse(GetProperty("PayCode", id));
    }

    /// <summary>
    /// Same lookup, by the enum's value.
    /// </summary>
    public int GetPayCode(PayItemType type)
    {
        return GetPayCode((int)type);
    }

    /// <summary>
    /// The price in yuan.
    /// </summary>
    public float GetCost(int id)
    {
        return float.Parse(GetProperty("Cost", id));
    }

    public string GetPayBtName(int id)
    {
        return GetProperty("PayBtName", id);
    }
}
