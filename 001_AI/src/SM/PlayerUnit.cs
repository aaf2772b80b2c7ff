using System;
using System.Linq;
using MasterDataTable;

namespace SM
{
	/// <summary>A unit the player holds.</summary>
	[Serializable]
	public class PlayerUnit
	{
		public int id;
		public int player_id;
		public int _unit;
		public int _unit_type;
		public int level;
		public int max_level;
		public int exp;
		/// <summary>Experience still wanted for the next level.</summary>
		public int exp_next;
		public int breakthrough_count;
		public int move;
		public bool is_enemy;
		public PlayerUnitStatus hp;
		public PlayerUnitStatus strength;
		public PlayerUnitStatus vitality;
		public PlayerUnitStatus intelligence;
		public PlayerUnitStatus mind;
		public PlayerUnitStatus agility;
		public PlayerUnitStatus dexterity;
		public PlayerUnitStatus lucky;
		public PlayerUnitSkills[] skills;
		/// <summary>Ids of the player's items the unit holds, the weapon first.</summary>
		public int?[] equip_gear_ids;
		public PlayerItem primary_equipped_gear;

		public UnitUnit unit { get { return MasterData.Row(MasterData.UnitUnit, _unit); } }
		public UnitType unit_type { get { return MasterData.Row(MasterData.UnitType, _unit_type); } }

		/// <summary>
		/// What a unit with gear of its own kind (UnitUnit.kind) adds to its attacks, hit and evasion.
		/// </summary>
		const int PROFICIENT_INCR = 5;
		/// <summary>The shield's gear kind.</summary>
		const int SHIELD = 7;

		/// <summary>
		/// A parameter: the unit's and its job's initial value and what levels and compose added.
		/// </summary>
		static int total(int unitInitial, int jobInitial, PlayerUnitStatus status)
		{
			return unitInitial + jobInitial + status.level + status.compose;
		}

		public int total_hp { get { return total(unit.hp_initial, unit.job.hp_initial, hp); } }
		public int total_strength { get { return total(unit.strength_initial, unit.job.strength_initial, strength); } }
		public int total_vitality { get { return total(unit.vitality_initial, unit.job.vitality_initial, vitality); } }
		public int total_intelligence { get { return total(unit.intelligence_initial, unit.job.intelligence_initial, intelligence); } }
		public int total_mind { get { return total(unit.mind_initial, unit.job.mind_initial, mind); } }
		public int total_agility { get { return total(unit.agility_initial, unit.job.agility_initial, agility); } }
		public int total_dexterity { get { return total(unit.dexterity_initial, unit.job.dexterity_initial, dexterity); } }
		public int total_lucky { get { return total(unit.lucky_initial, unit.job.lucky_initial, lucky); } }

		/// <summary>The gear item held first, or null.</summary>
		public PlayerItem equippedGear { get { return primary_equipped_gear; } }
		public GearGear equippedGearOrInitial { get { return equippedGear == null ? unit.initial_gear : equippedGear.gear; } }
		public GearGear equippedNonShieldGearOrInitial { get { return equippedGear == null || equippedGear.gear.kind_GearKind == SHIELD ? unit.initial_gear : equippedGear.gear; } }

		/// <summary>Proficiency: PROFICIENT_INCR with gear of the unit's own kind, nothing with another.</summary>
		public ProficiencyIncr ProficiencyIncr
		{
			get
			{
				var incr = equippedNonShieldGearOrInitial.kind_GearKind == unit.kind_GearKind ? PROFICIENT_INCR : 0;
				return new ProficiencyIncr { physical_attack = incr, magic_attack = incr, hit = incr, evasion = incr };
			}
		}

		/// <summary>The lowest power of the unit's magic bullets, 0 without one.</summary>
		public int MinMagicBulletPower
		{
			get { return skills.Where(x => x.skill.skill_type == BattleskillSkillType.magic).Select(x => new GameCore.BL.MagicBullet { skillId = x._skill }.power).DefaultIfEmpty(0).Min(); }
		}

		/// <summary>
		/// The weapon triangle between the two units' weapons: a sword beats an axe, an axe a
		/// spear, a spear a sword; 1 with the upper hand, -1 with the lower, else 0.
		/// </summary>
		int advantage(PlayerUnit target)
		{
			var kind = equippedNonShieldGearOrInitial.kind_GearKind;
			var targetKind = target.equippedNonShieldGearOrInitial.kind_GearKind;
			if (kind > 3 || targetKind > 3 || kind == targetKind)
			{
				return 0;
			}
			return targetKind == kind % 3 + 1 ? 1 : -1;
		}

		/// <summary>
		/// The ratio on the gear's power against the target: 1.2 with the upper hand of the weapon
		/// triangle, 0.8 with the lower (the data has no elements).
		/// </summary>
		public float GetElementOrKindRatio(PlayerUnit target)
		{
			return 1f + 0.2f * advantage(target);
		}

		/// <summary>
		/// The weapon triangle's attack (Item1, 1) and hit (Item2, 15), added with the upper hand and
		/// taken with the lower.
		/// </summary>
		public Tuple<int, int> GetGearKindIncr(PlayerUnit target)
		{
			var a = advantage(target);
			return Tuple.Create(a, 15 * a);
		}

		/// <summary>
		/// The support of the units beside it, each a friend of intimacy 1: the IntimateDuelSupport
		/// row 10 + their number (at most 2); none without a neighbour.
		/// </summary>
		public IntimateDuelSupport GetIntimateDuelSupport(PlayerUnit[] neighbors)
		{
			return neighbors.Length == 0 ? new IntimateDuelSupport() : MasterData.Row(MasterData.IntimateDuelSupport, 10 + Math.Min(neighbors.Length, 2));
		}

		/// <summary>The duel animation of the unit's job with its weapon's kind.</summary>
		public string duelAnimatorControllerName
		{
			get { return "duel_" + unit.job_UnitJob + "_" + equippedNonShieldGearOrInitial.kind_GearKind; }
		}

		/// <summary>A copy of the unit with copies of all it holds.</summary>
		public PlayerUnit DeepCopy()
		{
			return GameCore.Serialization.EasySerializer.DeserializeObjectFromMemory(GameCore.Serialization.EasySerializer.SerializeObjectToMemory(this)) as PlayerUnit;
		}

		/// <summary>
		/// An enemy of a stage as a unit: its parameters are the enemy's, it holds no gear and no
		/// skill.
		/// </summary>
		public static PlayerUnit FromEnemy(BattleStageEnemy e)
		{
			var u = MasterData.Row(MasterData.UnitUnit, e.unit_UnitUnit);
			Func<int, int, int, PlayerUnitStatus> status = (value, unitInitial, jobInitial) => new PlayerUnitStatus { level = value - unitInitial - jobInitial };
			return new PlayerUnit
			{
				id = e.ID,
				_unit = e.unit_UnitUnit,
				level = e.level,
				move = e.move,
				is_enemy = true,
				hp = status(e.hp, u.hp_initial, u.job.hp_initial),
				strength = status(e.strength, u.strength_initial, u.job.strength_initial),
				vitality = status(e.vitality, u.vitality_initial, u.job.vitality_initial),
				intelligence = status(e.intelligence, u.intelligence_initial, u.job.intelligence_initial),
				mind = status(e.mind, u.mind_initial, u.job.mind_initial),
				agility = status(e.agility, u.agility_initial, u.job.agility_initial),
				dexterity = status(e.dexterity, u.dexterity_initial, u.job.dexterity_initial),
				lucky = status(e.lucky, u.lucky_initial, u.job.lucky_initial),
				skills = new PlayerUnitSkills[0],
				equip_gear_ids = new int?[0],
			};
		}
	}
}
