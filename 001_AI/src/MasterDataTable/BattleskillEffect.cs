using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MasterDataTable
{
	/// <summary>
	/// One effect of a skill. Its arguments are named values: "value" or "percentage" by the
	/// logic, and the conditions job_id, gear_kind_id, target_family_id and is_attack (0 for any);
	/// attack_count (strikes a duel), and a magic bullet's weight, cost, min_range and max_range.
	/// </summary>
	[Serializable]
	public class BattleskillEffect
	{
		public int ID;
		public int skill_BattleskillSkill;
		public int effect_logic_BattleskillEffectLogicEnum;
		public Dictionary<string, float> args;

		public BattleskillSkill skill { get { return MasterData.Row(MasterData.BattleskillSkill, skill_BattleskillSkill); } }
		public BattleskillEffectLogicEnum effect_logic { get { return (BattleskillEffectLogicEnum)effect_logic_BattleskillEffectLogicEnum; } }

		public bool HasKey(string key)
		{
			return args.ContainsKey(key);
		}

		/// <summary>The argument, 0 when the effect has none of that name (0 is "any" for a condition).</summary>
		public float GetFloat(string key)
		{
			return HasKey(key) ? args[key] : 0f;
		}

		public int GetInt(string key)
		{
			return (int)GetFloat(key);
		}

		/// <summary>Column 3 is a JSON object of the arguments.</summary>
		public static BattleskillEffect Parse(List<object> row)
		{
			return new BattleskillEffect
			{
				ID = (int)(long)row[0],
				skill_BattleskillSkill = (int)(long)row[1],
				effect_logic_BattleskillEffectLogicEnum = (int)(long)row[2],
				args = ((JObject)row[3]).ToObject<Dictionary<string, float>>()
			};
		}
	}
}
