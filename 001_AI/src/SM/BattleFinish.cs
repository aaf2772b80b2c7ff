using System;

namespace SM
{
	/// <summary>The game server's answer to the end of a battle.</summary>
	[Serializable]
	public class BattleFinish
	{
	}
}
