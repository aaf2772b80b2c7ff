using System;
using System.Collections.Generic;

namespace MasterDataTable
{
	/// <summary>
	/// A text that replaces the Consts field of that name ("field.key" for one entry of a
	/// dictionary field).
	/// </summary>
	[Serializable]
	public class ConstsConsts
	{
		public int ID;
		public string name;
		public string description;

		public static ConstsConsts Parse(List<object> row)
		{
			return new ConstsConsts
			{
				ID = (int)(long)row[0],
				name = (string)row[1],
				description = (string)row[2]
			};
		}
	}
}
