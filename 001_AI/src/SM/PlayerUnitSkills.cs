using System;
using MasterDataTable;

namespace SM
{
	/// <summary>A skill a player's unit has learnt, and its level.</summary>
	[Serializable]
	public class PlayerUnitSkills
	{
		public int _skill;
		public int level;

		public BattleskillSkill skill { get { return MasterData.Row(MasterData.BattleskillSkill, _skill); } }
	}
}
