/*
 * Exposes build settings read from a CSV under the project's Assets folder, one row per build ID,
 * through a lazily created single instance. Each getter reads one column of the chosen row through
 * the base class and returns an empty string when the column or ID is absent.
 */
namespace PayBuild
{
    public class PayBuildBuildConfigData : PayBuildIData
    {

        private PayBuildBuildConfigData()
        {
            InitData("Assets/PayBuild/ConfigData/BuildConfigData.csv");
        }

        private static PayBuildBuildConfigData _instance = null;
        public static PayBuildBuildConfigData Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new PayBuildBuildConfigData();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Replaces the cached instance with a fresh one, which reads the CSV again so that edits
        /// to the file take effect.
        /// </summary>
        public static void InitData()
        {
            _instance = new PayBuildBuildConfigData();
        }

        public string GetGameName(int ID)
        {
            return GetProperty("GameName", ID);
        }
        public string GetAPKName(int ID)
        {
            return GetProperty("APKName", ID);
        }
        public string GetConpany(int ID)
        {
            return GetProperty("Conpany", ID);
        }
        public string GetChannel(int ID)
        {
            return GetProperty("Channel", ID);
        }
        public string GetPackageName(int ID)
        {
            return GetProperty("PackageName", ID);
        }
        public string GetConfigFile(int ID)
        {
            return GetProperty("ConfigFile", ID);
        }
        public string GetDefineSymbols(int ID)
        {
            return GetProperty("DefineSymbols", ID);
        }

    }
}
