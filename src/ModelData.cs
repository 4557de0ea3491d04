using UnityEngine;

/// <summary>
/// 模型数据
/// </summary>
public class ModelData : IData
{
    private static ModelData instance;
    private ModelData()
    {
        // The character table is read once, on first access to Instance.
        InitData("Data/ModelData");
    }

    /// <summary>
    /// 获取实例
    /// </summary>
    public static ModelData Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ModelData();
            }
            return instance;
        }
    }



    /// <summary>
    /// 获取解锁的模型数据数量
    /// </summary>
    public int GetUseModelDataCount()
    {

        // Each character is taken to span five rows, so integer division gives the character
        // count; 12 rows give 2, and the two extra rows are ignored.
        int RowCount = GetDataRow();
        int AllModelNum = RowCount / 5;
        int rtCount = 0;
        for (int i = 1; i <= AllModelNum; i++)
        {
            // Only each character's first row is checked, ids 101, 201, 301 and so on; for i = 3
            // the id is 301.
            int ModelID = i * 100 + 1;
            // A character counts as unlocked when its IsUse value parses as true.
            if (GetIsUse(ModelID))
            {
                rtCount++;
            }
        }

        // Zero when the table has fewer than five rows.
        return rtCount;

    }


    /// <summary>
    /// 获取人物名字
    /// </summary>
    /// <returns>The name.</returns>
    /// <param name="Id">Identifier.</param>
    public string GetName(int Id)
    {
        return GetProperty("Name", Id);
    }
    
    public string GetJueseIcon(int id)
    {
        return GetProperty("JueseIcon", id);
    }

    /// <summary>
    /// 获取模型资源Prefab名称
    /// </summary>
    /// <param name="Id">Identifier.</param>
    public string GetPrefabName(int Id)
    {
        return GetProperty("PrefabName", Id);
    }


    /// <summary>
    /// 获取对应音乐资源的名称
    /// </summary>
    /// <returns>The audio name.</returns>
    /// <param name="Id">Identifier.</param>
    public string GetAudioName(int Id)
    {
        return GetProperty("AudioName", Id);
    }

    /// <summary>
    /// 获取人物icon
    /// </summary>
    /// <returns>The player icon.</returns>
    /// <param name="Id">Identifier.</param>
    public string GetPlayerIcon(int Id)
    {
        return GetProperty("PlayerIcon", Id);
    }
    /// <summary>
    ///  开场时间
    /// </summary>
    /// <param name="Id">Identifier.</param>
    public float GetKaiChangTime(int Id)
    {
        // float.Parse uses the current culture, so the decimal separator expected in the file
        // follows the device settings.
        return float.Parse(GetProperty("KaiChangTime", Id));
    }

    /// <summary>
    /// 获取当前等级
    /// </summary>
    /// <returns>The level.</returns>
    /// <param name="Id">Identifier.</param>
    public int GetLevel(int Id)
    {
        return int.Parse(GetProperty("Level", Id));
    }




    /// <summary>
    /// 获取最大等级
    /// </summary>
    /// <returns>The max level.</returns>
    /// <param name="Id">Identifier.</param>
    public int GetMaxLevel(int Id)
    {
        return int.Parse(GetProperty("MaxLevel", Id));
    }



    /// <summary>
    /// 获取等级对应的血量
    /// </summary>
    /// <returns>The health.</returns>
    public float GetHP(int Id)
    {
        return float.Parse(GetProperty("HP", Id));
    }

    /// <summary>
    /// 获取等级对应的攻击力
    /// </summary>
    /// <returns>The damage.</returns>
    public float GetAttack(int Id)
    {
        return float.Parse(GetProperty("Attack", Id));
    }

    /// <summary>
    /// 获取当前人物的防御力
    /// </summary>
    /// <returns>The defense.</returns>
    public float GetProtect(int Id)
    {
        return float.Parse(GetProperty("Protect", Id));
    }

    /// <summary>
    /// Gets the skill.
    /// </summary>
    /// <returns>The skill.</returns>
    public string GetSkill(int Id)
    {
        return GetProperty("Skill", Id);
    }
    /// <summary>
    /// Gets the name of the skill.
    /// </summary>
    /// <returns>The skill name.</returns>
    public string GetSkillName(int Id)
    {
        return GetProperty("SkillName", Id);
    }

    /// <summary>
    /// Gets the skill proportion.
    /// </summary>
    /// <returns>The skill proportion.</returns>
    public float GetSkillProportion(int id)
    {
        return float.Parse(GetProperty("SkillProportion", id));
    }

    /// <summary>
    /// Gets the coin add percent.
    /// </summary>
    /// <returns>The coin add percent.</returns>
    public float GetCoinAddPercent(int id)
    {
        return float.Parse(GetProperty("CoinAddPercent", id));
    }
    /// <summary>
    /// Gets the type of the upgrade.
    /// </summary>
    /// <returns>The upgrade type.</returns>
    public string GetUpgradeType(int Id)
    {
        return GetProperty("UpgradeType", Id);
    }
    /// <summary>
    /// 获取升级需要的类型图标
    /// </summary>
    public string GetUpgradeTypeSprite(int Id)
    {
        return GetProperty("UpgradeTypeSprite", Id);
    }

    /// <summary>
    /// Get模型下一级所需要的金币或者是碎片数
    /// </summary>
    /// <returns>The upgrade count.</returns>
    /// <param name="Id">Identifier.</param>
    public int GetUpgradeCount(int Id)
    {
        return int.Parse(GetProperty("UpgradeCount", Id));
    }




    /// <summary>
    /// 获取当前人物是否有效
    /// </summary>
    /// <param name="Id">Identifier.</param>
    public bool GetIsUse(int Id)
    {
        // bool.Parse accepts only true or false, in any letter case and with surrounding spaces;
        // any other text, including 1 or 0, throws.
        return bool.Parse(GetProperty("IsUse", Id));
    }


}
