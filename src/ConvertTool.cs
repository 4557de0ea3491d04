using System;
using UnityEngine;

/// <summary>
/// String conversions for the data tables.
/// </summary>
public static class ConvertTool
{
    /// <summary>
    /// Splits on the separator and converts each part; an empty string gives an empty array.
    /// </summary>
    public static T[] StringToAnyTypeArray<T>(this string str, char separator)
    {
        if (string.IsNullOrEmpty(str))
        {
            return new T[0];
        }
        string[] parts = str.Split(separator);
        T[] array = new T[parts.Length];
        for (int i = 0; i < parts.Length; i++)
        {
            array[i] = (T)Convert.ChangeType(parts[i], typeof(T));
        }
        return array;
    }

    /// <summary>
    /// "1*2*3" with '*' gives (1, 2, 3).
    /// </summary>
    public static Vector3 StringToVector3(this string str, char separator)
    {
        float[] xyz = str.StringToAnyTypeArray<float>(separator);
        return new Vector3(xyz[0], xyz[1], xyz[2]);
    }
}
