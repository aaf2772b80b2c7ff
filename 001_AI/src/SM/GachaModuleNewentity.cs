using System;

namespace SM
{
	/// <summary>A featured entity of a gacha: reward_type_id is a CommonRewardType, reward_id its id.</summary>
	[Serializable]
	public class GachaModuleNewentity
	{
		public int reward_type_id;
		public int reward_id;
	}
}
