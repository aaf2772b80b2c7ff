using System;

namespace SM
{
	/// <summary>The player: action points and how many units and items they may hold.</summary>
	[Serializable]
	public class Player
	{
		public int ap;
		public int ap_max;
		public int max_units;
		public int max_items;
	}
}
