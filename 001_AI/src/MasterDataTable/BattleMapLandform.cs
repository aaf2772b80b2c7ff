using System;
using System.Collections.Generic;

namespace MasterDataTable
{
	/// <summary>The landform of the panel at column x, row y of a map (0, 0 is the bottom left).</summary>
	[Serializable]
	public class BattleMapLandform
	{
		public int ID;
		public int map_BattleMap;
		public int x;
		public int y;
		public int landform_BattleLandform;

		public BattleLandform landform { get { return MasterData.Row(MasterData.BattleLandform, landform_BattleLandform); } }

		public static BattleMapLandform Parse(List<object> row)
		{
			return new BattleMapLandform
			{
				ID = (int)(long)row[0],
				map_BattleMap = (int)(long)row[1],
				x = (int)(long)row[2],
				y = (int)(long)row[3],
				landform_BattleLandform = (int)(long)row[4]
			};
		}
	}
}
