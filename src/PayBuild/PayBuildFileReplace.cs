/*
 * Applies a replace list read from a CSV: for each row it deletes the destination and then copies
 * the source into it, treating the row as a folder or as a single file according to its IsDir
 * column.
 */
using UnityEngine;

namespace PayBuild
{
    public class PayBuildFileReplace
    {
        public PayBuildFileReplace()
        {
        }

        public static void Replace(string config)
        {
            PayBuildReplaceConfigData payBuildReplaceConfigData = new PayBuildReplaceConfigData();
            payBuildReplaceConfigData.InitData(config);

            int row = payBuildReplaceConfigData.GetDataRow();
            // Rows are fetched by ID 1 through the row count, so only rows whose IDs fall in that
            // range are processed.
            for (int i = 1; i <= row; ++i)
            {
                bool isDir = payBuildReplaceConfigData.GetIsDir(i);
                if (isDir)
                {
                    PayBuildFileTool.DeleteFolder(payBuildReplaceConfigData.GetDestination(i));
                    PayBuildFileTool.CopyDirectory(payBuildReplaceConfigData.GetSource(i), payBuildReplaceConfigData.GetDestination(i));
                }
                else
                {
                    PayBuildFileTool.DelectFile(payBuildReplaceConfigData.GetDestination(i));
                    PayBuildFileTool.CopyFile(payBuildReplaceConfigData.GetSource(i), payBuildReplaceConfigData.GetDestination(i));
                }
            }

        }
    }
}
