/*
 * Ties a named mission to its extra quest stage by that stage's id. It describes the mission's
 * reward as a reward type, an id and a quantity, which Parse reads from columns 0 to 5.
 */
using System;
using System.Collections.Generic;

namespace MasterDataTable
{
	/// <summary>A mission of an extra quest stage and the reward for meeting it.</summary>
	[Serializable]
	public class QuestExtraMission
	{
		public int ID;
		public string name;
		public int quest_s_QuestExtraS;
		public int entity_type_CommonRewardType;
		public int entity_id;
		public int quantity;

		public QuestExtraS quest_s { get { return MasterData.Row(MasterData.QuestExtraS, quest_s_QuestExtraS); } }
		/// <summary>
		/// The cast accepts any number; one that is not among CommonRewardType's members gives an
		/// unnamed value.
		/// </summary>
		public CommonRewardType entity_type { get { return (CommonRewardType)entity_type_CommonRewardType; } }

		public static QuestExtraMission Parse(List<object> row)
		{
			return new QuestExtraMission
			{
				ID = (int)(long)row[0],
				name = (string)row[1],
				quest_s_QuestExtraS = (int)(long)row[2],
				entity_type_CommonRewardType = (int)(long)row[3],
				entity_id = (int)(long)row[4],
				quantity = (int)(long)row[5]
			};
		}
	}
}
