using System.Text.Json;
using UnityEngine;

/// <summary>
/// The gift and pay-button configuration, read once from the JSON resource Data/PayJsonData: two
/// global switches and one entry per PayJsonType name under "Entries".
/// </summary>
public class PayJsonData : SingletonBase<PayJsonData>
{
    private JsonElement root;

    public PayJsonData()
    {
        TextAsset ta = Resources.Load("Data/PayJsonData", typeof(TextAsset)) as TextAsset;
        root = JsonDocument.Parse(ta.text).RootElement;
    }

    /// <summary>
    /// The entry of a type; a type the file has no entry for throws KeyNotFoundException.
    /// </summary>
    private JsonElement GetEntry(PayJsonType type)
    {
        return root.GetProperty("Entries").GetProperty(type.ToString());
    }

    private Color GetColor(PayJsonType type, string name)
    {
        JsonElement c = GetEntry(type).GetProperty(name);
        return new Color(c[0].GetSingle(), c[1].GetSingle(), c[2].GetSingle(), c[3].GetSingle());
    }

    public bool GetIsActivedState(PayJsonType type)
    {
        return GetEntry(type).GetProperty("IsActived").GetBoolean();
    }

    /// <summary>
    /// How many times a gift is shown per level at most.
    /// </summary>
    public int GetGiftShowTimes(PayJsonType type)
    {
        return GetEntry(type).GetProperty("GiftShowTimes").GetInt32();
    }

    /// <summary>
    /// The levels the gift shows in.
    /// </summary>
    public int[] GetLevelsArrayToShow(PayJsonType type)
    {
        JsonElement levels = GetEntry(type).GetProperty("Levels");
        int[] array = new int[levels.GetArrayLength()];
        for (int i = 0; i < array.Length; i++)
        {
            array[i] = levels[i].GetInt32();
        }
        return array;
    }

    /// <summary>
    /// "BianShen" or "ShenTong" for a level the entry gives a model for, else null.
    /// </summary>
    public string GetDaoJuModelType(PayJsonType type, int level)
    {
        JsonElement model;
        if (GetEntry(type).GetProperty("DaoJuModelTypes").TryGetProperty(level.ToString(), out model))
        {
            return model.GetString();
        }
        return null;
    }

    /// <summary>
    /// True when the pay buttons take their text from this file rather than from PayData.
    /// </summary>
    public bool GetIsJsonCtrlBt()
    {
        return root.GetProperty("IsJsonCtrlBt").GetBoolean();
    }

    /// <summary>
    /// The entry's button text with the cost put in its {0}: "{0}元领取" and 6 give "6元领取".
    /// </summary>
    public string GetButtonText(PayJsonType type, float cost)
    {
        return string.Format(GetEntry(type).GetProperty("ButtonText").GetString(), cost);
    }

    public string GetHintText(PayJsonType type)
    {
        return GetEntry(type).GetProperty("HintText").GetString();
    }

    /// <summary>
    /// True when the hint text is shown after the quoted button text.
    /// </summary>
    public bool GetHintTextDependOnBt()
    {
        return root.GetProperty("HintTextDependOnBt").GetBoolean();
    }

    public string GetCloseBtSprite(PayJsonType type)
    {
        return GetEntry(type).GetProperty("CloseBtSprite").GetString();
    }

    public Vector3 GetCloseBtScale(PayJsonType type)
    {
        JsonElement s = GetEntry(type).GetProperty("CloseBtScale");
        return new Vector3(s[0].GetSingle(), s[1].GetSingle(), s[2].GetSingle());
    }

    /// <summary>
    /// Colours are stored as [r, g, b, a] in 0..1.
    /// </summary>
    public Color GetHintTextColor(PayJsonType type)
    {
        return GetColor(type, "HintTextColor");
    }

    public Color GetHintTextShadowColor(PayJsonType type)
    {
        return GetColor(type, "HintTextShadowColor");
    }

    public Color GetHintTextOutlineColor(PayJsonType type)
    {
        return GetColor(type, "HintTextOutlineColor");
    }
}
