/*
 * Base loader for comma-separated tables. It reads a file through PayBuildFileTool, takes the
 * first row as column names and the first column as integer IDs, and stores each cell under the
 * key column_ID so GetProperty can fetch it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace PayBuild
{
    public class PayBuildIData
    {
        protected Hashtable DataTable;
        protected int DataRow;
        public List<int> IDList = new List<int>();

        public PayBuildIData()
        {
        }

        protected virtual void InitData(string fileName)
        {
            DataTable = new Hashtable();

            string fileContents = PayBuildFileTool.ReadFile(fileName);
            // Lines are split on carriage return only, so in CRLF files each later line starts
            // with \n; int.Parse accepts that leading whitespace, so \n3 gives 3, and a trailing
            // lone \n is skipped below.
            string[] lines = fileContents.Split('\r');  //"\r"相当于'\r'

            string[][] strArr = new string[lines.Length][];
            for (int i = 0; i < lines.Length; i++)
            {
                strArr[i] = lines[i].Split(',');
            }

            int rows = strArr.Length;
            int colums = strArr[0].Length;

            DataRow = rows - 1;
            for (int i = 1; i < rows; i++)
            {
                if (strArr[i][0] == "\n" || strArr[i][0] == string.Empty || string.IsNullOrEmpty(strArr[i][0]))
                {
                    DataRow--;
                    continue;
                }
                int ID = int.Parse(strArr[i][0]);

                IDList.Add(ID);
                for (int j = 1; j < colums; j++)
                {
                    // Hashtable.Add throws on a duplicate key, so two rows with the same ID make
                    // the load fail.
                    DataTable.Add(strArr[0][j] + "_" + ID, strArr[i][j]);
                }
            }
        }

        public int GetDataRow()
        {
            return DataRow;
        }

        protected virtual string GetProperty(string name, int id)
        {
            string key = name + "_" + id;

            if (DataTable.ContainsKey(key))
            {

                return DataTable[key].ToString();
            }
            return string.Empty;
        }

        public void JustInit()
        {
        }

    }

}
