using System;

/// <summary>
/// 关卡数据.
/// </summary>
public class LevelData: IData
{
    private static LevelData instance;


    /// <summary>
    /// 私有构造
    /// </summary>
    private LevelData()
    {
        InitData("Data/LevelData");
    }


    public static LevelData Instance
    {
        get
        {
            // Created on first access. The constructor loads the "Data/LevelData" table at that
            // point.
            if (instance == null)
            {
                instance = new LevelData();
            }
            return instance;
        }
    }

    /// <summary>
    /// 获得关卡对应的目标的ID.
    /// </summary>
    /// <param name="Id">Identifier.</param>
    public int GetMissionId(int Id)
    {
        return int.Parse(GetProperty("Mission", Id));
    }

    /// <summary>
    /// 获得本关卡所需体力
    /// </summary>
    /// <returns>体力消耗数值</returns>
    /// <param name="Id">关卡ID</param>
    public int GetExpendPower(int Id)
    {
        return int.Parse(GetProperty("ExpendPower", Id));
    }

    /// <summary>
    /// 获得关卡 名字.
    /// </summary>
    /// <returns>The name.</returns>
    /// <param name="Id">Identifier.</param>
    public string GetName(int Id)
    {
        return GetProperty("Name", Id);
    }

    /// <summary>
    ///  获得道具图标.
    /// </summary>
    /// <returns>The item icon.</returns>
    public string GetItemIcon(int Id)
    {
        return GetProperty("ItemIcon", Id);
    }

    /// <summary>
    /// 得到对应关卡的名字.
    /// </summary>
    /// <returns>The level name.</returns>
    /// <param name="id">Identifier.</param>
    public string GetLevelName(int id)
    {
        return GetProperty("LevelName", id);
    }

    /// <summary>
    /// 得到关卡每关目标数量.
    /// </summary>
    /// <returns>The level target count arr.</returns>
    /// <param name="id">Identifier.</param>
    public int[] GetLevelTargetCountArr(int id)
    {
        // The column holds '|'-separated counts, one per mission step, e.g. "12|13|10".
        return ConvertTool.StringToAnyTypeArray<int>(GetProperty("MissionStepNum", id), '|');
    }  

    /// <summary>
    /// 得到关卡共有几个目标和关卡目标图片路径.
    /// </summary>
    /// <returns>The level target.</returns>
    /// <param name="id">Identifier.</param>
    public string GetLevelTargetStr(int id)
    {
        int mission_id = GetMissionId(id);
        string img = MissionData.Instance.GetMissionIcon(mission_id);
        string missionDesc = MissionData.Instance.GetMissionDesc(mission_id);
        string missionInnerDesc = MissionData.Instance.GetMissionInnerDesc(mission_id);
        // The result is "icon:desc:innerDesc", so a ':' inside any part makes splitting ambiguous.
        return img + ":" + missionDesc + ":" + missionInnerDesc;
    }

    /// <summary>
    /// 得到关卡掉落.
    /// </summary>
    /// <returns>The level diaoluo.</returns>
    /// <param name="id">Identifier.</param>
    public string GetLevelDiaoluoStr(int id)
    {
        string levelDiaoLuo = string.Empty;
        //获得以 “|” 为分隔符的字符串
        System.String levelDiaoluoString = GetProperty("LevelDiaoluo", id);
        // An empty cell splits to one empty entry, and int.Parse then throws FormatException.
        string[] levelDiaoluoArr = levelDiaoluoString.Split('|');
        for (int i = 0; i < levelDiaoluoArr.Length; i++)
        {
            levelDiaoLuo += AwardData.Instance.GetName(int.Parse(levelDiaoluoArr[i])); //名字
            levelDiaoLuo += '=' + AwardData.Instance.GetItemType(int.Parse(levelDiaoluoArr[i]));//道具类型
            levelDiaoLuo += '=' + AwardData.Instance.GetIcon(int.Parse(levelDiaoluoArr[i])); //图标                        
            // The separator goes only between entries, so there is no trailing '|'. Example: drops
            // 5|6 give "n5=t5=i5|n6=t6=i6".
            if (i != levelDiaoluoArr.Length - 1)
            {
                levelDiaoLuo += '|';
            }
        }
            
        return levelDiaoLuo;
    }

    /// <summary>
    /// 得到关卡 N 星奖励信息.
    /// </summary>
    /// <returns>The level award star string.</returns>
    /// <param name="starNum">Star number.</param>
    /// <param name="id">Identifier.</param>
    public string GetLevelAwardStarStr(int starNum, int id)
    {
        string levelAward = string.Empty;
        //获得以 “|” 为分隔符的字符串
        System.String levelAwardString = GetProperty("LevelAward" + starNum + "Star", id);
        string[] levelAwardArr = levelAwardString.Split('|');
        
        for (int i = 0; i < levelAwardArr.Length; i++)
        {
            // Each entry must be "awardId=count". Without '=', itemStr[1] throws
            // IndexOutOfRangeException.
            string[] itemStr = levelAwardArr[i].Split('=');
            string awardId = itemStr[0];
            string awardCount = itemStr[1];
            
            levelAward += AwardData.Instance.GetName(int.Parse(awardId)); //名字
            levelAward += '=' + AwardData.Instance.GetItemType(int.Parse(awardId));//道具类型
            levelAward += '=' + AwardData.Instance.GetIcon(int.Parse(awardId)); //图标
            // Output per entry is "name=type=icon=count", joined by '|' with no trailing
            // separator.
            levelAward += '=' + awardCount;                    
            if (i != levelAwardArr.Length - 1)
            {
                levelAward += '|';
            }   
        }
        
        return levelAward;
    }

    /// <summary>
    /// 得到关卡掉落物.
    /// </summary>
    /// <returns>The level diaoluo.</returns>
    /// <param name="id">Identifier.</param>
    public int[] GetLevelDrop(int id)
    {
        return ConvertTool.StringToAnyTypeArray<int>(GetProperty("LevelDiaoluo", id), '|');
    }

    /// <summary>
    /// 得到关卡中小障碍物 ID 组.
    /// </summary>
    /// <returns>The level little and big obs.</returns>
    /// <param name="id">Identifier.</param>
    public int[] GetLittleObs(int id)
    {
        string[] littleObsArr = GetProperty("LittleObs", id).Split('|');
        string[] obss0Arr = littleObsArr[0].Split('=');   // "类型=ID"
        // The first entry holds "type=ID" and yields two values, so the array is one longer than
        // the entry count. Example: "1=5|7|9" gives [1, 5, 7, 9].
        int[] ids = new int[littleObsArr.Length + 1];
        for (int i = 0; i < ids.Length; i++)
        {
            if (i < 2)
            {
                // A first entry without '=' throws IndexOutOfRangeException here; later entries
                // must be plain integers or int.Parse throws.
                ids[i] = int.Parse(obss0Arr[i]);
            }
            else
            {
                ids[i] = int.Parse(littleObsArr[i - 1]);
            }
        }
        return ids;
    }

    /// <summary>
    /// 得到关卡中大障碍物 ID 组.
    /// </summary>
    /// <returns>The level little and big obs.</returns>
    /// <param name="id">Identifier.</param>
    public int[] GetBigObs(int id)
    {
        string[] bigObsArr = GetProperty("BigObs", id).Split('|');
        string[] obss0Arr = bigObsArr[0].Split('=');    // "类型=ID"
        // Same layout as the little obstacles: "2=8|3" gives [2, 8, 3].
        int[] ids = new int[bigObsArr.Length + 1];
        for (int i = 0; i < ids.Length; i++)
        {
            if (i < 2)
            {
                ids[i] = int.Parse(obss0Arr[i]);
            }
            else
            {
                ids[i] = int.Parse(bigObsArr[i - 1]);
            }
        }
        return ids;
    }
    
    
    /// <summary>
    /// 是否显示关卡礼包
    /// </summary>
    /// <returns><c>true</c>, if show level gift was gotten, <c>false</c> otherwise.</returns>
    /// <param name="id">Identifier.</param>
    public bool GetIsShowLevelGift(int id)
    {
        // Checks run in order: activation, show limit, platform, level list. The first that fails
        // hides the pack.
        if(!SingletonBase<PayJsonData>.Instance.GetIsActivedState(PayJsonType.KuiZengGiftBag))
        {
            return false;
        }
        
        int showedTimes = SingletonBase<PlayerData>.Instance.GetLongGongZhiBaoShowedTimes(id);

        // Hidden once the shown count for this level reaches the configured limit. With a limit of
        // 3, the third showing is the last.
        if(SingletonBase<PayJsonData>.Instance.GetGiftShowTimes(PayJsonType.KuiZengGiftBag) <= showedTimes)
        {
            return false;
        }

        if(PlatformSetting.Instance.PlatformType == PlatformItemType.LianTong)
        {
            
            // On LianTong this checks the player's selected level, not id, and hides the pack
            // while it is below 4.
            int selectedLevel = SingletonBase<PlayerData>.Instance.GetSelectedLevel();
            
            if(selectedLevel < 4)
            {
                return false; 
            }
        }
        
        int[] levels = SingletonBase<PayJsonData>.Instance.GetLevelsArrayToShow(PayJsonType.KuiZengGiftBag);
        // Shown only for levels listed in the pay config. An empty list always hides the pack.
        for(int i = 0; i < levels.Length; i++)
        {
            if(id == levels[i])
            {
                return true;
            }
        }

        return false;
        
    }

    /// <summary>
    /// 设置关卡礼包状态
    /// </summary>
    /// <param name="id">Identifier.</param>
    public void SetLevelGiftState(int id)
    {
    }

    /// <summary>
    /// 获取本关是否显示守护护盾礼包
    /// </summary>
    /// <returns><c>true</c> if Is show protect shield gift the specified id; otherwise, <c>false</c>.</returns>
    /// <param name="id">Identifier.</param>
    public bool GetIsShowProtectShieldGift(int id)
    {
        // True only when the LevelGift column is exactly 2. A non-numeric cell throws.
        return int.Parse(GetProperty("LevelGift", id)) == 2;
    }

    /// <summary>
    /// 获取本關是否出现毕业礼包
    /// </summary>
    /// <returns><c>true</c>, if is show graduate gift, <c>false</c> otherwise.</returns>
    /// <param name="id">Identifier.</param>
    public bool GetIsShowEndLevelGfit(int id)
    {
        if(!SingletonBase<PayJsonData>.Instance.GetIsActivedState(PayJsonType.MiZangGiftBag))
        {
            return false;
        }
        
        int showedTimes = SingletonBase<PlayerData>.Instance.GetTianDiMiZangShowedTimes(id);
        
        if(SingletonBase<PayJsonData>.Instance.GetGiftShowTimes(PayJsonType.MiZangGiftBag) <= showedTimes)
        {
            return false;
        }

        // On LianTong this gate uses id itself, so levels 1 to 3 never show this pack.
        if(PlatformSetting.Instance.PlatformType == PlatformItemType.LianTong)
        {
            if(id < 4)
            {
                return false; 
            }
        }
        
        
        int[] levels = SingletonBase<PayJsonData>.Instance.GetLevelsArrayToShow(PayJsonType.MiZangGiftBag);
        for(int i = 0; i < levels.Length; i++)
        {
            if(id == levels[i])
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 设置关卡毕业礼包状态
    /// </summary>
    /// <param name="id">Identifier.</param>
    public void SetEndLevelGiftState(int id)
    {
    }

    /// <summary>
    /// 获得 关卡 起跑速度.
    /// </summary>
    /// <returns>The level start run speed.</returns>
    /// <param name="id">Level ID.</param>
    public float GetLevelStartRunSpeed(int id)
    {
        return float.Parse(GetProperty("StartRunSpeed", id));
    }
}
