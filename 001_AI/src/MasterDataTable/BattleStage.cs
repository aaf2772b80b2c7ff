using System;
using System.Collections.Generic;

namespace MasterDataTable
{
	[Serializable]
	public class BattleStage
	{
		public int ID;
		public string name;
		public int map_BattleMap;

		public BattleMap map { get { return MasterData.Row(MasterData.BattleMap, map_BattleMap); } }

		/// <summary>The stage's enemies.</summary>
		public BattleStageEnemy[] Enemies { get { return MasterData.LoadBattleStageEnemy(this); } }

		/// <summary>Calls apply with each panel of the stage's map: its column x, row y and landform.</summary>
		public void ApplyLandforms(Action<int, int, BattleMapLandform> apply)
		{
			foreach (var panel in MasterData.LoadBattleMapLandform(map))
			{
				apply(panel.x, panel.y, panel);
			}
		}

		public static BattleStage Parse(List<object> row)
		{
			return new BattleStage
			{
				ID = (int)(long)row[0],
				name = (string)row[1],
				map_BattleMap = (int)(long)row[2]
			};
		}
	}
}
