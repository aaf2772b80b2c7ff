using System;

namespace SM
{
	/// <summary>A deck: the ids of the player's units in it, null for an empty place.</summary>
	[Serializable]
	public class PlayerDeck
	{
		public int?[] player_unit_ids;
	}
}
