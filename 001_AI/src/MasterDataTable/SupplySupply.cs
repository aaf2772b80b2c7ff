using System;
using System.Collections.Generic;

namespace MasterDataTable
{
	/// <summary>A supply item, used up in battle.</summary>
	[Serializable]
	public class SupplySupply
	{
		public int ID;
		public string name;

		public static SupplySupply Parse(List<object> row)
		{
			return new SupplySupply
			{
				ID = (int)(long)row[0],
				name = (string)row[1]
			};
		}
	}
}
