using System;
using System.Collections.Generic;

namespace MasterDataTable
{
	/// <summary>A supply item, used up in battle.</summary>
	[Serializable]
	public class SupplySupply
	{
		public int ID;
		public string name;

		/// <summary>The supply's icon picture.</summary>
		public Future<UnityEngine.Sprite> LoadSpriteThumbnail()
		{
			return Singleton<ResourceManager>.GetInstance().Load<UnityEngine.Sprite>("Icons/Supply/" + ID);
		}

		public static SupplySupply Parse(List<object> row)
		{
			return new SupplySupply
			{
				ID = (int)(long)row[0],
				name = (string)row[1]
			};
		}
	}
}
