using System;

namespace SM
{
	/// <summary>What a deck can give: reward_type_id is a CommonRewardType, reward_id its id.</summary>
	[Serializable]
	public class GachaModuleDecksEntities
	{
		public int reward_type_id;
		public int reward_id;
	}
}
