/*
 * Looks up icon and title text in the Data/GamePayBoxData table for a pay box, choosing the row
 * from a character id and a model type name. The public getters pick a column, and GetData maps
 * the pair onto one of six row ids given by GamePayType before reading that cell through the
 * shared IData lookup. The table loads once, on first use of Instance.
 */
using System;

public class GamePayBoxData : IData
{
    public enum GamePayType
    {
        /// <summary>
        /// Values 1 to 6 are the table's row ids; the three ShenTong entries continue the count as
        /// 4, 5 and 6.
        /// </summary>
        BianShenWuKong=1,
        BianShenBaJie,
        BianShenBaiGu,

        ShenTongWuKong,
        ShenTongBaJie,
        ShenTongBaiGu,
    }
    public enum DaoJuModelType
    {
        BianShen,
        ShenTong
    }
    private static GamePayBoxData instance;
    private GamePayBoxData()
    {
        InitData("Data/GamePayBoxData");
    }
    public static GamePayBoxData Instance
    {
        get 
        {
            if (instance == null)
            {
                instance = new GamePayBoxData();
            }
            return instance;
        }
    }
    public string GetIcon(int JueSeId,string typeStr)
    {
        return GetData(JueSeId, typeStr, "Icon");
    }
    public string GetGamePayBoxTitle(int JueSeId,string typeStr)
    {
        // When the pay version is "ShenHe", the ShenHeTitle column is read instead of Title.
        if (SingletonBase<PlayerData>.Instance.GetPayVersionType().CompareTo("ShenHe") == 0)
        {
            return GetData(JueSeId, typeStr, "ShenHeTitle");
        }
        return GetData(JueSeId, typeStr, "Title");
    }

    private string GetData(int JueSeId, string typeStr, string key)
    {
        // Enum.Parse throws on a name that is not a DaoJuModelType member.
        DaoJuModelType type = (DaoJuModelType)Enum.Parse(typeof(DaoJuModelType), typeStr);
        switch (type)
        {
            case DaoJuModelType.BianShen:
                // Ids below 200 map to the WuKong row, 200 to 299 to BaJie, and 300 or more to
                // BaiGu. For example, 250 with "ShenTong" gives row 5, so GetIcon reads key
                // "Icon_5".
                if (JueSeId < 200)
                {
                    return GetProperty(key, (int)GamePayType.BianShenWuKong);
                }
                else if (JueSeId < 300)
                {
                    return GetProperty(key, (int)GamePayType.BianShenBaJie);
                }
                else
                {
                    return GetProperty(key, (int)GamePayType.BianShenBaiGu);
                }
            case DaoJuModelType.ShenTong:
            default:
                if (JueSeId < 200)
                {
                    return GetProperty(key, (int)GamePayType.ShenTongWuKong);
                }
                else if (JueSeId < 300)
                {
                    return GetProperty(key, (int)GamePayType.ShenTongBaJie);
                }
                else
                {
                    return GetProperty(key, (int)GamePayType.ShenTongBaiGu);
                }
        }
    }
}
