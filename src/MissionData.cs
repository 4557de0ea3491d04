using UnityEngine;
/// <summary>
/// 任务数据
/// </summary>
public class MissionData : IData
{
    private static MissionData instance;
    private MissionData()
    {
        // The data file is read once, when the first Instance access builds this object.
        InitData("Data/MissionData");
    }

    /// <summary>
    /// 获取实例
    /// </summary>
    public static MissionData Instance
    {
        get
        {
            // Created lazily; later accesses return the same object and never reload the file.
            if (instance == null)
            {
                instance = new MissionData();
            }
            return instance;
        }
    }

    /// <summary>
    /// 获取检查类型
    /// </summary>
    public int GetCheckType(int Id)
    {
        // int.Parse throws unless the stored text is a whole number.
        return int.Parse(GetProperty("CheckType", Id));
    }

    /// <summary>
    /// 获取目标数量
    /// </summary>
    public int GetTargetNum(int Id)
    {
        return int.Parse(GetProperty("TargetNum", Id));
    }

    /// <summary>
    /// 获取任务名称
    /// </summary>
    /// <param name="Id">任务id</param>
    public string GetMissionName(int Id)
    {
        return GetProperty("Name", Id);
    }

    /// <summary>
    /// 获取任务图标
    /// </summary>
    public string GetMissionIcon(int id)
    {
        return GetProperty("Icon", id);
    }

    /// <summary>
    /// 获取任务描述
    /// </summary>
    public string GetMissionDesc(int id)
    {
        return GetProperty("Desc", id);
    }

    /// <summary>
    /// 获取任务目标
    /// </summary>
    public string GetMissionInnerDesc(int id)
    {
        return GetProperty("InnerDesc", id);
    }
}
