/*
 * Holds a job's starting value for each parameter from hp to luck, read by Parse from one table
 * row.
 */
using System;
using System.Collections.Generic;

namespace MasterDataTable
{
	[Serializable]
	public class UnitJob
	{
		public int ID;
		public string name;
		public int hp_initial;
		public int strength_initial;
		public int vitality_initial;
		public int intelligence_initial;
		public int mind_initial;
		public int agility_initial;
		public int dexterity_initial;
		public int lucky_initial;

		/// <summary>Columns 0 to 9 in field order; integers arrive as Int64.</summary>
		public static UnitJob Parse(List<object> row)
		{
			// Each integer cell is unboxed as long before being narrowed to int, so a cell holding
			// null or any other boxed type throws.
			return new UnitJob
			{
				ID = (int)(long)row[0],
				name = (string)row[1],
				hp_initial = (int)(long)row[2],
				strength_initial = (int)(long)row[3],
				vitality_initial = (int)(long)row[4],
				intelligence_initial = (int)(long)row[5],
				mind_initial = (int)(long)row[6],
				agility_initial = (int)(long)row[7],
				dexterity_initial = (int)(long)row[8],
				lucky_initial = (int)(long)row[9]
			};
		}
	}
}
