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

		/// <summary>True when the player holds as many units as they may.</summary>
		public bool CheckMaxUnit()
		{
			return SMManager.Get<PlayerUnit[]>().Length >= max_units;
		}

		/// <summary>True when the player holds as many items as they may.</summary>
		public bool CheckMaxItem()
		{
			return SMManager.Get<PlayerItem[]>().Length >= max_items;
		}
	}
}
