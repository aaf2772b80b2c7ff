using System;
using MasterDataTable;

namespace SM
{
	/// <summary>An extra quest stage open to the player; today_day_end_at is when it closes today.</summary>
	[Serializable]
	public class PlayerExtraQuestS
	{
		public int _quest_extra_s;
		public bool is_new;
		public bool is_clear;
		public int today_day_end_at;

		public QuestExtraS quest_extra_s { get { return MasterData.Row(MasterData.QuestExtraS, _quest_extra_s); } }
	}
}
