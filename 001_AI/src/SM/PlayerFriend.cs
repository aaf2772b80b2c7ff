using System;

namespace SM
{
	/// <summary>A friend: their leader unit and the ids of the gear it holds.</summary>
	[Serializable]
	public class PlayerFriend
	{
		public PlayerUnit leader_unit;
		public int?[] gear_ids;
	}
}
