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
