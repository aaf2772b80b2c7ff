using System;
using System.Collections.Generic;

namespace MasterDataTable
{
	/// <summary>
	/// A landform and what it gives a unit standing on it; hp_healing_ratio is the share of the
	/// maximum HP healed at the start of a turn, move_cost the moves it takes to enter.
	/// </summary>
	[Serializable]
	public class BattleLandform
	{
		public int ID;
		public string name;
		public int physical_defense_incr;
		public int magic_defense_incr;
		public int hit_incr;
		public int evasion_incr;
		public int critical_incr;
		public float hp_healing_ratio;
		public int move_cost;

		/// <summary>The increments shown for the landform: its own, as no unit changes them here.</summary>
		public BattleLandform GetDisplayIncr()
		{
			return this;
		}

		public static BattleLandform Parse(List<object> row)
		{
			return new BattleLandform
			{
				ID = (int)(long)row[0],
				name = (string)row[1],
				physical_defense_incr = (int)(long)row[2],
				magic_defense_incr = (int)(long)row[3],
				hit_incr = (int)(long)row[4],
				evasion_incr = (int)(long)row[5],
				critical_incr = (int)(long)row[6],
				hp_healing_ratio = (float)(double)row[7],
				move_cost = (int)(long)row[8]
			};
		}
	}
}
