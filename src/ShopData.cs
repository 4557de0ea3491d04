/*
 * Lazily creates one shared instance that loads the Data/ShopData table through IData on first
 * access. Each getter reads one column of the row with the given id. Only GetPayDataID parses its
 * value; the others return the raw text.
 */
using UnityEngine;

public class ShopData : IData
{
		private static ShopData instance;

		private ShopData()
		{
				InitData ("Data/ShopData");
		}

		public static ShopData Instance
		{
				get{
						// The table loads here, on the first read of Instance.
						if(instance == null)
						{
								instance = new ShopData();
						}
						return instance;
				}
		}

		public int GetPayDataID(int Id)
		{
				// int.Parse throws if the cell is not an integer.
				return int.Parse (GetProperty ("PayDataID", Id));
		}

		public string GetName(int Id)
		{
				return GetProperty("Name",Id);
		}

		public string  GetIconSpriteName(int Id)
		{
				return GetProperty ("IconName",Id);
		}

		public string GetDiscountText(int Id)
		{
				return GetProperty ("DiscountText",Id);
		}

		public string GetBuyType(int Id)
		{
				return GetProperty ("BuyType", Id);
		}

		/// <summary>
		/// Count columns stay strings here, unlike GetPayDataID.
		/// </summary>
		public string GetBuyCount(int Id)
		{
				return GetProperty ("BuyCount", Id);
		}
		
		public string GetGiftType(int Id)
		{
				return GetProperty ("GiftType", Id);
		}
		
		public string GetGiftCount(int Id)
		{
				return GetProperty ("GiftCount", Id);
		}

		public string GetBuyIconName(int Id)
		{
				return GetProperty ("BuyIconName", Id);
		}
		
		public string GetGiftIconName(int Id)
		{
				return GetProperty ("GiftIconName", Id);
		}
}
