using System;
using System.Collections.Generic;

namespace MasterDataTable
{
	/// <summary>
	/// The reward of day `number` (1 to 10) of login bonus `loginbonus`, with the navigator's lines
	/// for the day it is given and for the day before.
	/// </summary>
	[Serializable]
	public class LoginbonusReward
	{
		public int ID;
		public int loginbonus;
		public int number;
		public int reward_type_CommonRewardType;
		public int reward_id;
		public int reward_quantity;
		public string reward_message;
		public string next_reward_message;

		public CommonRewardType reward_type { get { return (CommonRewardType)reward_type_CommonRewardType; } }

		public static LoginbonusReward Parse(List<object> row)
		{
			return new LoginbonusReward
			{
				ID = (int)(long)row[0],
				loginbonus = (int)(long)row[1],
				number = (int)(long)row[2],
				reward_type_CommonRewardType = (int)(long)row[3],
				reward_id = (int)(long)row[4],
				reward_quantity = (int)(long)row[5],
				reward_message = (string)row[6],
				next_reward_message = (string)row[7]
			};
		}
	}
}
