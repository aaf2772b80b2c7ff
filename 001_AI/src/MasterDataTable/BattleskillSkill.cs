/*
 * Maps one row of the skill table to a skill. Parse reads columns 0 to 4 in field order, and
 * skill_type casts the stored number to the enum.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MasterDataTable
{
	[Serializable]
	public class BattleskillSkill
	{
		public int ID;
		public string name;
		public string description;
		public int skill_type_BattleskillSkillType;
		/// <summary>Turns to wait before the skill can be used again.</summary>
		public int charge_turn;

		public BattleskillSkillType skill_type { get { return (BattleskillSkillType)skill_type_BattleskillSkillType; } }
		/// <summary>
		/// Effects scans the whole effect list on every read and returns a new array of the effects
		/// whose skill id equals ID. The array is empty when no effect matches.
		/// </summary>
		public BattleskillEffect[] Effects { get { return MasterData.BattleskillEffectList.Where(x => x.skill_BattleskillSkill == ID).ToArray(); } }

		public static BattleskillSkill Parse(List<object> row)
		{
			return new BattleskillSkill
			{
				ID = (int)(long)row[0],
				name = (string)row[1],
				description = (string)row[2],
				skill_type_BattleskillSkillType = (int)(long)row[3],
				charge_turn = (int)(long)row[4]
			};
		}
	}
}
