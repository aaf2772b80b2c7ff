using System.Collections.Generic;

namespace GameCore
{
	public partial class BL
	{
		/// <summary>
		/// One strike of a duel: by the attacker (isAtackker) or the counter, its hit, critical and
		/// damage, the skills it set off, and both sides' hp after it.
		/// </summary>
		public class DuelTurn
		{
			public bool isAtackker;
			public bool isHit;
			public bool isCritical;
			public int damage;
			public int dispDamage;
			public int drainDamage;
			public int dispDrainDamage;
			public Skill[] invokeDuelSkills;
			public Skill[] invokeDefenderDuelSkills;
			/// <summary>The hits of a multi-hit skill, or null.</summary>
			public List<SuiseiResult> suiseiResults;
			public int attackerRestHp;
			public int defenderRestHp;

			/// <summary>True when the strike leaves one side without hp.</summary>
			public bool isDieAttackerOrDefender()
			{
				return attackerRestHp <= 0 || defenderRestHp <= 0;
			}
		}
	}
}
