/*
 * Loads the tips table once, on first access, and returns a tip by row id or at random.
 */
using System;
using UnityEngine;

public class TipsData:IData
{
		
		private static TipsData instance = null;
		
		private TipsData()
		{
				this.InitData ("Data/TipsData");
		}
		
		public static TipsData Instance {
				get {
						if (instance == null)
								instance = new TipsData ();
						return instance;
				}
		}

		public string GetContent(int id)
		{
				return this.GetProperty ("Content", id);
		}

		public string GetRandomContent()
		{
				// Integer Range excludes its maximum, so the +1 gives ids 1 to the row count; 5
				// rows give 1–5, which expects ids numbered from 1 with no gaps.
				int key = UnityEngine.Random.Range (1, this.GetDataRow () + 1);
				return GetContent (key);
		}
}
