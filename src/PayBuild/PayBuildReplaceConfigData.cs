/*
 * Reads a replace list whose rows give Source, Destination and an IsDir flag; the public InitData
 * lets callers load any file through the base parser.
 */
namespace PayBuild
{
    public class PayBuildReplaceConfigData : PayBuildIData
    {

        public PayBuildReplaceConfigData()
        {
        }

        public void InitData(string file)
        {
            base.InitData(file);
        }

        public bool GetIsDir(int ID)
        {
            string isDir = GetProperty("IsDir", ID);
            // Only the exact text 1 means a folder; an empty value or any other value means a
            // file.
            if (isDir == "1")
            {
                return true;
            }
            return false;

        }
        public string GetSource(int ID)
        {
            return GetProperty("Source", ID);
        }

        public string GetDestination(int ID)
        {
            return GetProperty("Destination", ID);
        }


    }
}
