using System;
using System.Collections.Generic;

namespace MasterDataTable
{
	/// <summary>An extra quest stage; has_reward is null when clearing it gives no bonus.</summary>
	[Serializable]
	public class QuestExtraS
	{
		public int ID;
		public string name;
		public int lost_ap;
		public bool? has_reward;

		public static QuestExtraS Parse(List<object> row)
		{
			return new QuestExtraS
			{
				ID = (int)(long)row[0],
				name = (string)row[1],
				lost_ap = (int)(long)row[2],
				has_reward = (bool?)row[3]
			};
		}
	}
}
