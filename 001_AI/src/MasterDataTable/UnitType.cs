using System;
using System.Collections.Generic;

namespace MasterDataTable
{
	/// <summary>The type a player's unit grows as (the princess type on the unit screen).</summary>
	[Serializable]
	public class UnitType
	{
		public int ID;
		public string name;

		public static UnitType Parse(List<object> row)
		{
			return new UnitType
			{
				ID = (int)(long)row[0],
				name = (string)row[1]
			};
		}
	}
}
