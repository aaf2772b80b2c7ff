using System;

namespace SM
{
	/// <summary>A login bonus the player is on, and how many days of it they have logged in.</summary>
	[Serializable]
	public class PlayerLoginBonus
	{
		public int loginbonus;
		public int login_days;
	}
}
