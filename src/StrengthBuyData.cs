/// <summary>
/// Lazily builds one instance that loads the Data/StrengthBuyData table and reads a row's
/// StrengthAdd and Cost columns as integers; int.Parse throws on a non-numeric cell.
/// </summary>
public class StrengthBuyData:IData
{
		private static StrengthBuyData instance=null;	
		private StrengthBuyData()
		{
				this.InitData("Data/StrengthBuyData");
		}
		public static StrengthBuyData Instance {
				get {
						if (instance == null)
								instance = new StrengthBuyData ();
						return instance;
				}
				
		}

		public int GetStrengthAdd(int id)
		{
				return int.Parse (this.GetProperty("StrengthAdd",id));
		}

		public int GetCost(int id)
		{
				return int.Parse (this.GetProperty("Cost",id));
		}
}
