using System;

namespace SM
{
	/// <summary>
	/// One parameter of a player's unit: what levels have added and what compose has added on top
	/// of the unit's and job's initial values; is_max once it can grow no more.
	/// </summary>
	[Serializable]
	public class PlayerUnitStatus
	{
		public int level;
		public int compose;
		public bool is_max;
	}
}
