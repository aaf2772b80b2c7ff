/*
 * One enemy placed on a stage, read from a positional row by Parse;
 * MasterData.LoadBattleStageEnemy picks a stage's rows by stage_BattleStage.
 */
using System;
using System.Collections.Generic;

namespace MasterDataTable
{
	/// <summary>
	/// An enemy of a stage: its unit, where it stands (x, y) and its parameters as absolute values.
	/// </summary>
	[Serializable]
	public class BattleStageEnemy
	{
		public int ID;
		public int stage_BattleStage;
		public int unit_UnitUnit;
		public int level;
		public int x;
		public int y;
		public int hp;
		public int strength;
		public int vitality;
		public int intelligence;
		public int mind;
		public int agility;
		public int dexterity;
		public int lucky;
		public int move;

		/// <summary>
		/// Columns are fixed: 0 ID, 1 stage, 2 unit, 3 level, 4–5 position, 6–14 stats; each cell
		/// must arrive boxed as Int64, or the (int)(long) unbox throws InvalidCastException.
		/// </summary>
		public static BattleStageEnemy Parse(List<object> row)
		{
			return new BattleStageEnemy
			{
				ID = (int)(long)row[0],
				stage_BattleStage = (int)(long)row[1],
				unit_UnitUnit = (int)(long)row[2],
				level = (int)(long)row[3],
				x = (int)(long)row[4],
				y = (int)(long)row[5],
				hp = (int)(long)row[6],
				strength = (int)(long)row[7],
				vitality = (int)(long)row[8],
				intelligence = (int)(long)row[9],
				mind = (int)(long)row[10],
				agility = (int)(long)row[11],
				dexterity = (int)(long)row[12],
				lucky = (int)(long)row[13],
				move = (int)(long)row[14]
			};
		}
	}
}
