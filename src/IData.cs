/*
 * Base class for the table readers. InitData loads a comma-separated text resource into a
 * Hashtable keyed by column header and row id, and GetProperty reads single cells back as strings.
 * Subclasses call InitData once, from their constructors.
 */
using System.Collections;
using System;
using UnityEngine;

public class IData
{
    protected Hashtable DataTable;
    private int DataRow;
    public IData() { }
    protected void InitData(string fileName)
    {
        DataTable = new Hashtable();
        TextAsset ta = Resources.Load(fileName,typeof(TextAsset)) as TextAsset;
        // Splitting on '\r' leaves a leading '\n' on every later line of a CRLF file. That is why
        // blank rows are tested for "\n" and row keys are trimmed.
        string[] lines = ta.text.Split('\r');
        string[][] array = new string[lines.Length][];
        for (int i = 0; i < lines.Length; i++)
        {
            array[i] = lines[i].Split(',');
        }
        int Row = array.Length;
        int Col = array[0].Length;
        // The header is excluded here and each blank row is subtracted below, so a trailing
        // newline after the last row is not counted.
        DataRow = Row - 1;
        for (int i = 1; i < Row; i++)
        {
            if (array[i][0] == "\n" || array[i][0] == string.Empty)
            {
                DataRow--;
            }
            else 
            {
                string key = array[i][0].Trim();
                for (int j = 1; j < Col; j++)
                {
                    // A header "Content" and a row "\n3,Hello" store "Content_3" mapped to
                    // "Hello". Hashtable.Add throws if two rows share an id.
                    DataTable.Add(array[0][j] + "_" + key, array[i][j]);
                }
            }
        }
    }
    public int GetDataRow()
    {
        return DataRow;
    }
    protected virtual string GetProperty(string name, int id)
    {
        return GetProperty(name,id.ToString());
    }
    /// <summary>
    /// A missing cell yields an empty string, so callers that parse numbers throw on unknown ids.
    /// </summary>
    protected virtual string GetProperty(string name, string id)
    {
        string key = name + "_" + id;
        if (DataTable.ContainsKey(key))
        {
            return DataTable[key].ToString();
        }
        return string.Empty;
    }
    /// <summary>
    /// Empty body; calling it through a subclass's Instance only forces the table to load.
    /// </summary>
    public void JustInit()
    { }
}
