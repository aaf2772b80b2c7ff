using MasterDataTable;

namespace GameCore
{
	public partial class BL
	{
		/// <summary>A skill's effect on a unit, at the level of the skill.</summary>
		public class SkillEffect
		{
			public BattleskillEffect effect;
			public int baseSkillLevel;

			/// <summary>The effect of the skill at the level; the effect names its skill itself.</summary>
			public static SkillEffect FromMasterData(BattleskillEffect effect, BattleskillSkill skill, int level)
			{
				return new SkillEffect { effect = effect, baseSkillLevel = level };
			}
		}
	}
}
