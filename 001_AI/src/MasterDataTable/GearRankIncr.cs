using System;
using System.Collections.Generic;
using System.Linq;

namespace MasterDataTable
{
	/// <summary>
	/// What a gear's rank adds: power for weapons, the two defenses for shields.
	/// </summary>
	[Serializable]
	public class GearRankIncr
	{
		public int ID;
		public int rank;
		public int power;
		public int physical_defense;
		public int magic_defense;

		/// <summary>The row of the rank.</summary>
		public static GearRankIncr FromRank(int rank)
		{
			return MasterData.GearRankIncrList.First(x => x.rank == rank);
		}

		public static GearRankIncr Parse(List<object> row)
		{
			return new GearRankIncr
			{
				ID = (int)(long)row[0],
				rank = (int)(long)row[1],
				power = (int)(long)row[2],
				physical_defense = (int)(long)row[3],
				magic_defense = (int)(long)row[4]
			};
		}
	}
}
