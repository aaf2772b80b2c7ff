using System;

namespace SM
{
	/// <summary>A mission the player has met (QuestExtraMission id).</summary>
	[Serializable]
	public class PlayerMissionHistory
	{
		public int mission_id;
	}
}
