using System.Linq;
using MasterDataTable;

namespace GameCore
{
	public partial class BL
	{
		/// <summary>
		/// A magic bullet, a skill of type magic: its power is the "value" of the skill's
		/// fix_magic_attack effects, weight, cost and range are the arguments of its effects.
		/// </summary>
		public class MagicBullet
		{
			public int skillId;

			public BattleskillSkill skill
			{
				get { return MasterData.Row(MasterData.BattleskillSkill, skillId); }
			}

			public string name
			{
				get { return skill.name; }
			}

			public int power
			{
				get { return skill.Effects.Where(x => x.effect_logic == BattleskillEffectLogicEnum.fix_magic_attack).Sum(x => x.GetInt("value")); }
			}

			public int weight
			{
				get { return arg("weight"); }
			}

			public int cost
			{
				get { return arg("cost"); }
			}

			public int minRange
			{
				get { return arg("min_range"); }
			}

			public int maxRange
			{
				get { return arg("max_range"); }
			}

			private int arg(string key)
			{
				return skill.Effects.Sum(x => x.GetInt(key));
			}
		}
	}
}
