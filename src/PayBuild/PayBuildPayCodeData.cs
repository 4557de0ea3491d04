/*
 * Holds pay codes and their descriptions keyed by pay ID, loaded once through a lazily created
 * single instance. It parses the same CSV layout as its base class but takes the text from a
 * Resources TextAsset, so the table ships inside the built game instead of being read from disk.
 */
using System.Collections;
using UnityEngine;

namespace PayBuild
{
    public class PayBuildPayCodeData : PayBuildIData
    {
        private static PayBuildPayCodeData _Instance;

        private PayBuildPayCodeData()
        {
            InitData("Data/PayCodeData");
        }

        protected override void InitData(string fileName)
        {
            DataTable = new Hashtable();

            // Resources.Load takes a path under a Resources folder with the file extension
            // dropped, so Data/PayCodeData names an asset in Resources/Data.
            TextAsset tx = Resources.Load(fileName, typeof(TextAsset)) as TextAsset;
            string fileContents = tx.text;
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
                    DataTable.Add(strArr[0][j] + "_" + ID, strArr[i][j]);
                }
            }
        }

        public static PayBuildPayCodeData Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new PayBuildPayCodeData();
                }
                return _Instance;
            }
        }
        public string GetPayCode(int ID)
        {
            // An unknown ID or a missing PayCode column gives an empty string, not null.
            string result = GetProperty("PayCode", ID).ToString();
            return result;
        }

        public string GetPayDes(int ID)
        {
            string des = GetProperty("Des", ID).ToString();
            return des;

        }
    }
}
