using System;
using System.Collections.Generic;

namespace MasterDataTable
{
	/// <summary>A battle map of width x height panels; BattleMapLandform gives each panel's landform.</summary>
	[Serializable]
	public class BattleMap
	{
		public int ID;
		public string name;
		public int width;
		public int height;

		/// <summary>The far lightmap of the map's duel scenes.</summary>
		public Future<UnityEngine.Texture2D> LoadDuelFarLightmap()
		{
			return Singleton<ResourceManager>.GetInstance().Load<UnityEngine.Texture2D>("BattleMaps/" + ID + "/DuelFarLightmap");
		}

		public static BattleMap Parse(List<object> row)
		{
			return new BattleMap
			{
				ID = (int)(long)row[0],
				name = (string)row[1],
				width = (int)(long)row[2],
				height = (int)(long)row[3]
			};
		}
	}
}
