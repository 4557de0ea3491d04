/// <summary>
/// Serves help text from Data/HelpData: the count of non-blank data rows, and the Content cell for
/// a given row id.
/// </summary>
public class HelpData : IData
{
    private static HelpData instance;
    private HelpData()
    {
        InitData("Data/HelpData");
    }
    public static HelpData Instance
    {
        get 
        {
            if (instance == null)
            {
                instance = new HelpData();
            }
            return instance;
        }
    }
    public int GetHelpDataItemCount()
    {
        return GetDataRow();
    }
    public string GetHelpDataItem(int id)
    {
        return GetProperty("Content", id);
    }
}
