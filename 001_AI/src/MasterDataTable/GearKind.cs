using System;
using System.Collections.Generic;

namespace MasterDataTable
{
	/// <summary>A kind of gear; kind 7 is the shield, 5 and 6 fire magic bullets.</summary>
	[Serializable]
	public class GearKind
	{
		public int ID;
		public string name;

		public static GearKind Parse(List<object> row)
		{
			return new GearKind
			{
				ID = (int)(long)row[0],
				name = (string)row[1]
			};
		}
	}
}
