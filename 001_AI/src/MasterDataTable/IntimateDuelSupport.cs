using System;
using System.Collections.Generic;

namespace MasterDataTable
{
	/// <summary>What a close friend next to a unit adds to its duel.</summary>
	[Serializable]
	public class IntimateDuelSupport
	{
		public int ID;
		public int hit;
		public int critical;
		public int evasion;
		public int critical_evasion;

		public static IntimateDuelSupport Parse(List<object> row)
		{
			return new IntimateDuelSupport
			{
				ID = (int)(long)row[0],
				hit = (int)(long)row[1],
				critical = (int)(long)row[2],
				evasion = (int)(long)row[3],
				critical_evasion = (int)(long)row[4]
			};
		}
	}
}
