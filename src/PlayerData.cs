using System;
using UnityEngine;

/// <summary>
/// The saved player. Every getter reads PlayerPrefs and every setter writes it, so nothing is
/// cached and a cleared PlayerPrefs is a fresh player.
/// </summary>
public class PlayerData : SingletonBase<PlayerData>
{
    /// <summary>
    /// Items the player owns; each is saved under its name.
    /// </summary>
    public enum ItemType
    {
        Coin,
        Jewel,
        ProtectShield
    }

    public int GetItemNum(ItemType type)
    {
        return PlayerPrefs.GetInt(type.ToString(), 0);
    }

    public void AddItemNum(ItemType type, int num)
    {
        PlayerPrefs.SetInt(type.ToString(), GetItemNum(type) + num);
    }

    public void AddStrength(int num)
    {
        PlayerPrefs.SetInt("Strength", PlayerPrefs.GetInt("Strength", 0) + num);
    }

    /// <summary>
    /// 1 once the forever double coin is bought, else 0.
    /// </summary>
    public int GetForeverMultipleCoin()
    {
        return PlayerPrefs.GetInt("ForeverMultipleCoin", 0);
    }

    public void SetForeverMultipleCoin(int value)
    {
        PlayerPrefs.SetInt("ForeverMultipleCoin", value);
    }

    /// <summary>
    /// "WuJin" is the endless mode, "XunBao" (the default) the level mode.
    /// </summary>
    public string GetGameMode()
    {
        return PlayerPrefs.GetString("GameMode", "XunBao");
    }

    public void SetGameMode(string mode)
    {
        PlayerPrefs.SetString("GameMode", mode);
    }

    /// <summary>
    /// Level 1 when none is saved.
    /// </summary>
    public int GetSelectedLevel()
    {
        return PlayerPrefs.GetInt("SelectedLevel", 1);
    }

    /// <summary>
    /// The selected character id, 101 when none is saved.
    /// </summary>
    public int GetSelectedModel()
    {
        return PlayerPrefs.GetInt("SelectedModel", 101);
    }

    public int GetLongGongZhiBaoShowedTimes(int level)
    {
        return PlayerPrefs.GetInt("LongGongZhiBaoShowedTimes_" + level, 0);
    }

    public void AddLongGongZhiBaoShowedTimes(int level, int times)
    {
        PlayerPrefs.SetInt("LongGongZhiBaoShowedTimes_" + level, GetLongGongZhiBaoShowedTimes(level) + times);
    }

    /// <summary>
    /// True once the level's gift was got (saved as 1).
    /// </summary>
    public bool GetLongGongZhiBaoGetedState(int level)
    {
        return PlayerPrefs.GetInt("LongGongZhiBaoGetedState_" + level, 0) == 1;
    }

    public int GetTianDiMiZangShowedTimes(int level)
    {
        return PlayerPrefs.GetInt("TianDiMiZangShowedTimes_" + level, 0);
    }

    /// <summary>
    /// Stores a redeemed exchange code; the codes are kept as one comma-separated string.
    /// </summary>
    public void AddExchangeCode(string code)
    {
        string codes = PlayerPrefs.GetString("ExchangeCodes", string.Empty);
        PlayerPrefs.SetString("ExchangeCodes", codes.Length == 0 ? code : codes + "," + code);
    }

    /// <summary>
    /// The redeemed exchange codes, oldest first; empty when none.
    /// </summary>
    public string[] GetExchangeCodes()
    {
        return PlayerPrefs.GetString("ExchangeCodes", string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>
    /// A PayVersionItemType name, "ShenHe" when unset.
    /// </summary>
    public string GetPayVersionType()
    {
        return PlayerPrefs.GetString("PayVersionType", PayVersionItemType.ShenHe.ToString());
    }

    public void SaveData()
    {
        PlayerPrefs.Save();
    }
}
