using System;
using System.Collections.Generic;

namespace MasterDataTable
{
	/// <summary>A rarity of units and gear; index 0 is one star, so index 2 to 4 are three to five stars.</summary>
	[Serializable]
	public class UnitRarity
	{
		public int ID;
		public string name;
		public int index;

		public static UnitRarity Parse(List<object> row)
		{
			return new UnitRarity
			{
				ID = (int)(long)row[0],
				name = (string)row[1],
				index = (int)(long)row[2]
			};
		}
	}
}
