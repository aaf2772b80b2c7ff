/*
 * Computes unit stats for battle and for display from several sources. UnitParameter holds base
 * stats taken from battle units with skill effects, master unit and job data, stage enemies or
 * player units. CalcBattleParameters turns such a record into additive BattleParameter layers
 * (abilities, weapon, terrain and four fixed layers), and CalcBattleParameter sums them with
 * operator +. NonBattleParameter combines a player or friend unit with GearParameter values using
 * shared formulas: hit (Dex×3+Luk)/2, evasion (Agi×3+Luk)/2, critical Dex/2, and a Combat total.
 * BattleParameter_ repeats these formulas with skill adds and multipliers and reports the
 * difference from the non-battle result. BeforeDuelUnitParameter adds opponent, terrain, neighbor
 * and magic-bullet terms for one side, and BeforeDuelParameter.CreatePair builds both sides' duel
 * values by calling CreateSingle twice with the roles swapped.
 */
using System;
using System.LinqEx;
using GameCore;
using static GameCore.BL;
using MasterDataTable;
using SM;

/// <summary> ユニットのパラメータ計算 </summary>
public class CalcUnitParameter
{
	/// <summary> ユニットの基本ステータス </summary>
	public class UnitParameter {
		/// <summary> 区別するための名前 </summary>
		public readonly string Name;

		/// <summary> HP </summary>
		public readonly int Hp;
		/// <summary> 力 </summary>
		public readonly int Str;
		/// <summary> 体力 </summary>
		public readonly int Vit;
		/// <summary> 魔力 </summary>
		public readonly int Int;
		/// <summary> 心力 </summary>
		public readonly int Men;
		/// <summary> 速さ </summary>
		public readonly int Agi;
		/// <summary> 器用 </summary>
		public readonly int Dex;
		/// <summary> 運 </summary>
		public readonly int Luk;
		/// <summary> 戦闘力 </summary>
		public readonly int Combat;

		/// <summary> コンストラクタ </summary>
		private UnitParameter(string name, int hp, int str, int vit, int int_, int men, int agi, int dex, int luk)
		{
			// Every constructor call runs through here, so Name carries the source tag set by the
			// factory methods ("bu", "u", "e" or "p" followed by an id). This keeps values from
			// different sources distinguishable in the names of combined results.
			Name = name;
			Hp = hp;
			Str = str;
			Vit = vit;
			Int = int_;
			Men = men;
			Agi = agi;
			Dex = dex;
			Luk = luk;
			// Combat is always derived, never passed in: it is the sum of the seven stats other
			// than Hp. Example: Str 12, Vit 10, Int 8, Men 6, Agi 9, Dex 7 and Luk 3 give 55,
			// whatever the Hp.
			Combat = str + vit + int_ + men + agi + dex + luk;
		}

		/// <summary> ステータス0 </summary>
		public static UnitParameter Zero = new UnitParameter("zero", 0, 0, 0, 0, 0, 0, 0, 0);

		/// <summary> skillに基づいて能力値補正 </summary>
		private static int evalSkill(BE.Unit unit, int initial, BattleskillEffectLogicEnum ratio_logic, BattleskillEffectLogicEnum fix_logic)
		{
			// Ratio effects are applied first, one after another, and the cast truncates after
			// each multiplication, so with several ratio effects the rounding happens step by
			// step.
			foreach (var se in unit.skillEffects.EnabledBuffDebuff(ratio_logic, unit))
			{
				initial = (int)(initial * se.effect.GetFloat("percentage"));
			}
			foreach (var se in unit.skillEffects.EnabledBuffDebuff(fix_logic, unit))
			{
				// Fixed values are added only after all ratios, so they are never scaled. Example:
				// an initial 100 with one ratio of 1.5 and one fixed +10 goes 100 → 150 → 160.
				// With no matching effects the input comes back unchanged.
				initial += se.effect.GetInt("value");
			}
			return initial;
		}

		/// <summary> BUからUnitParameter生成 </summary>
		public static UnitParameter CreateFromBeUnit(BE.Unit u)
		{
			var p = u.parameter;
			// Each of the eight stats runs through evalSkill with its own ratio/fix pair of effect
			// logics, starting from the unit's parameter values. Combat then follows from the
			// adjusted values in the constructor.
			return new UnitParameter("bu" + u.unitId, evalSkill(u, p.Hp, BattleskillEffectLogicEnum.ratio_hp, BattleskillEffectLogicEnum.fix_hp), evalSkill(u, p.Strength, BattleskillEffectLogicEnum.ratio_strength, BattleskillEffectLogicEnum.fix_strength), evalSkill(u, p.Vitality, BattleskillEffectLogicEnum.ratio_vitality, BattleskillEffectLogicEnum.fix_vitality), evalSkill(u, p.Intelligence, BattleskillEffectLogicEnum.ratio_intelligence, BattleskillEffectLogicEnum.fix_intelligence), evalSkill(u, p.Mind, BattleskillEffectLogicEnum.ratio_mind, BattleskillEffectLogicEnum.fix_mind), evalSkill(u, p.Agility, BattleskillEffectLogicEnum.ratio_agility, BattleskillEffectLogicEnum.fix_agility), evalSkill(u, p.Dexterity, BattleskillEffectLogicEnum.ratio_dexterity, BattleskillEffectLogicEnum.fix_dexterity), evalSkill(u, p.Luck, BattleskillEffectLogicEnum.ratio_luck, BattleskillEffectLogicEnum.fix_luck));
		}

		/// <summary> MasterDataTable.UnitUnitの初期ステータス(ユニット+ジョブ) </summary>
		public static UnitParameter CreateFromUnit(MasterDataTable.UnitUnit u)
		{
			// Unit and job initial values are summed stat by stat, so u.job must be set. Example:
			// a unit hp_initial of 30 plus a job hp_initial of 10 gives Hp 40.
			return new UnitParameter("u" + u.ID, u.hp_initial + u.job.hp_initial, u.strength_initial + u.job.strength_initial, u.vitality_initial + u.job.vitality_initial, u.intelligence_initial + u.job.intelligence_initial, u.mind_initial + u.job.mind_initial, u.agility_initial + u.job.agility_initial, u.dexterity_initial + u.job.dexterity_initial, u.lucky_initial + u.job.lucky_initial);
		}

		/// <summary> BattleStageEnemyのステータス(絶対値) </summary>
		public static UnitParameter CreateFromEnemy(MasterDataTable.BattleStageEnemy e)
		{
			// Enemy stats are taken as they are, with no job or skill adjustment.
			return new UnitParameter("e" + e.ID, e.hp, e.strength, e.vitality, e.intelligence, e.mind, e.agility, e.dexterity, e.lucky);
		}

		/// <summary> SM.PlayerUnitパラメータ(絶対値) </summary>
		public static UnitParameter CreateFromPlayerUnit(PlayerUnit p)
		{
			// The player unit's total_ values are used directly; gear and skills are not added
			// here.
			return new UnitParameter("p" + p.id, p.total_hp, p.total_strength, p.total_vitality, p.total_intelligence, p.total_mind, p.total_agility, p.total_dexterity, p.total_lucky);
		}

		/// <summary> UnitParameterに+演算 </summary>
		public static UnitParameter operator +(UnitParameter a, UnitParameter b)
		{
			// Names are joined with "_" and every stat is summed. The constructor recomputes
			// Combat, and because Combat is a plain sum of the same stats, the result equals the
			// sum of both Combat values.
			return new UnitParameter(a.Name + "_" + b.Name,
				a.Hp + b.Hp, a.Str + b.Str, a.Vit + b.Vit, a.Int + b.Int, a.Men + b.Men, a.Agi + b.Agi, a.Dex + b.Dex, a.Luk + b.Luk);
		}
	}

	/// <summary> バトルパラメータ </summary>
	public class BattleParameter
	{
		/// <summary> 区別するための名前 </summary>
		public readonly string Name;

		/// <summary> 物攻 </summary>
		public readonly int PhysicalAttack;
		/// <summary> 物防 </summary>
		public readonly int PhysicalDefense;
		/// <summary> 魔攻 </summary>
		public readonly int MagicAttack;
		/// <summary> 魔防 </summary>
		public readonly int MagicDefense;
		/// <summary> 命中 </summary>
		public readonly int Hit;
		/// <summary> 回避 </summary>
		public readonly int Eva;
		/// <summary> Critical Hit </summary>
		public readonly int CriticalHit;
		/// <summary> Critical Evasion </summary>
		public readonly int CriticalEva;

		/// <summary> ダメージ倍率(1～3) </summary>
		public readonly int DamageRate;
		/// <summary>
		/// These bounds are passed to NC.Clamp in the constructor together with the requested rate;
		/// the default damageRate argument is 1.
		/// </summary>
		private const int MIN_DAMAGE_RATE = 1;
		private const int MAX_DAMAGE_RATE = 3;

		/// <summary> コンストラクタ </summary>
		public BattleParameter(string name, int physicalAttack, int physicalDefense, int magicAttack, int magicDefense, int hit, int eva, int criticalHit, int criticalEva, int damageRate = 1)
		{
			Name = name;
			PhysicalAttack = physicalAttack;
			PhysicalDefense = physicalDefense;
			MagicAttack = magicAttack;
			MagicDefense = magicDefense;
			Hit = hit;
			Eva = eva;
			CriticalHit = criticalHit;
			CriticalEva = criticalEva;
			DamageRate = NC.Clamp(MIN_DAMAGE_RATE, MAX_DAMAGE_RATE, damageRate); // 範囲内に収める
		}

		/// <summary> 初期値(ゼロ) </summary>
		public static BattleParameter Zero = new BattleParameter("zero", 0, 0, 0, 0, 0, 0, 0 , 0, 0);

		/// <summary> 演算子 </summary>
		public static BattleParameter operator +(BattleParameter a, BattleParameter b)
		{
			// DamageRate is a rate, so the rates multiply, then pass through the constructor's
			// range handling.
			return new BattleParameter(a.Name + "__" + b.Name,
				a.PhysicalAttack + b.PhysicalAttack,
				a.PhysicalDefense + b.PhysicalDefense,
				a.MagicAttack + b.MagicAttack,
				a.MagicDefense + b.MagicDefense,
				a.Hit + b.Hit,
				a.Eva + b.Eva,
				a.CriticalHit + b.CriticalHit,
				a.CriticalEva + b.CriticalEva,
				a.DamageRate * b.DamageRate);
		}

	}

	/// <summary> 防御側無しで戦闘の能力値計算 </summary>
	public static	CalcUnitParameter.BattleParameter CalcBattleParameter(UnitParameter attack, MasterDataTable.BattleLandform attackPanel, GearGear attackWeapon, BE.MagicBullet magicBullet)
	{
		// The defender side is filled with UnitParameter.Zero and a null panel and weapon. On this
		// path the defender's panel and weapon are only handed to SpecialAttack and Compatibility,
		// which do not read them, and only the defender's Name ("zero") is used.
		return CalcBattleParameter(attack, CalcUnitParameter.UnitParameter.Zero, attackPanel, null, attackWeapon, null, magicBullet);
	}

	/// <summary> 戦闘の攻防の能力値計算 </summary>
	public static	CalcUnitParameter.BattleParameter CalcBattleParameter(UnitParameter attack, UnitParameter defense, MasterDataTable.BattleLandform attackPanel, MasterDataTable.BattleLandform defensePanel, GearGear attackWeapon, GearGear defenseWeapon, BE.MagicBullet magicBullet)
	{
		// All layers are summed starting from BattleParameter.Zero: integer fields add up and
		// DamageRate multiplies. Example: Str 20 and weapon power 8 without a magic bullet give
		// physical attack 20 + 8 + 0 (terrain) + 3 × 4 (the four fixed layers) = 40.
		return CalcBattleParameters(attack, defense, attackPanel, defensePanel, attackWeapon, defenseWeapon, magicBullet).Aggregate(BattleParameter.Zero, (a, b) => a + b);
	}

	/// <summary> 戦闘の攻防の能力値計算(能力・武器・地形・特殊攻撃・相性・熟練度・援護の順) </summary>
	public static	CalcUnitParameter.BattleParameter[] CalcBattleParameters(UnitParameter attack, UnitParameter defense, MasterDataTable.BattleLandform attackPanel, MasterDataTable.BattleLandform defensePanel, GearGear attackWeapon, GearGear defenseWeapon, BE.MagicBullet magicBullet = null)
	{
		// The ability layer maps Str, Vit, Int and Men straight to the four attack and defense
		// values and derives the rest with integer division. Example: Dex 10, Agi 8 and Luk 4 give
		// hit (30+4)/2 = 17, evasion (24+4)/2 = 14, critical 5 and critical evasion 4. Of the
		// defender, only the Name is read.
		var abi = new BattleParameter(attack.Name + "_VS_" + defense.Name, attack.Str, attack.Vit, attack.Int, attack.Men, (attack.Dex * 3 + attack.Luk)/2, (attack.Agi * 3 + attack.Luk)/2, attack.Dex / 2, attack.Luk);
		// Gear and Panel both read x.ID, so attackWeapon and attackPanel must not be null.
		var aw = Gear(attackWeapon, magicBullet);
		var ap = Panel(attackPanel);

		// These four layers are handed the attack and defense inputs but build their values
		// without reading them.
		var s = SpecialAttack(attack, defense, attackWeapon, defenseWeapon);
		var c = Compatibility(attackWeapon, defenseWeapon);
		var p = Proficiency();
		var ds = DuelSupport();


		// The array follows the order given in the summary. Summing is order-independent for the
		// integer fields, but combined Names follow this order.
		return new BattleParameter[] { abi, aw, ap, s, c, p, ds };
	}

	/// <summary> 武器加算パラメータ生成 </summary>
	public static	CalcUnitParameter.BattleParameter Gear(GearGear x, BE.MagicBullet magicBullet)
	{
		// A magic bullet switches the weapon's contribution from physical to magic attack:
		// physical attack becomes 0, magic attack is set to 10, and the weapon's power is dropped.
		// In both branches, defense, hit and critical come from the weapon, while evasion and
		// critical evasion stay 0.
		if (magicBullet != null)
		{
			return new BattleParameter("gear" + x.ID, 0, x.physical_defense, 10, x.magic_defense, x.hit, 0, x.critical, 0);
		}
		else
		{
			return new BattleParameter("gear" + x.ID, x.power, x.physical_defense, 0, x.magic_defense, x.hit, 0, x.critical, 0);
		}
	}

	/// <summary> 地形加算パラメータ生成 </summary>
	public static	CalcUnitParameter.BattleParameter Panel(BattleLandform x)
	{
		// The terrain layer never adds attack or critical evasion. It supplies only the landform's
		// defense, hit, evasion and critical increments.
		return new BattleParameter("panel" + x.ID, 0, x.physical_defense_incr, 0, x.magic_defense_incr, x.hit_incr, x.evasion_incr, x.critical_incr, 0);
	}

	/// <summary> 特殊攻撃パラメータ生成 </summary>
	public static	CalcUnitParameter.BattleParameter SpecialAttack(UnitParameter attack, UnitParameter defense, GearGear weapon, GearGear shield)
	{
		// Ignores all four arguments and returns the fixed layer tagged "spc".
		return CreateRandomBattleParameter("spc");
	}

	/// <summary> 武器相性パラメータ生成 </summary>
	public static	CalcUnitParameter.BattleParameter Compatibility(GearGear a, GearGear b)
	{
		// Ignores both weapons and returns the fixed layer tagged "com".
		return CreateRandomBattleParameter("com");
	}

	/// <summary> 適正補正 </summary>
	public static	CalcUnitParameter.BattleParameter Proficiency()
	{
		// Takes no input and returns the fixed layer tagged "pro".
		return CreateRandomBattleParameter("pro");
	}

	/// <summary> 援護補正 </summary>
	public static	CalcUnitParameter.BattleParameter DuelSupport()
	{
		// Takes no input and returns the fixed layer tagged "ds".
		return CreateRandomBattleParameter("ds");
	}

	/// <summary> skill等の追加パラメータ</summary>
	private	static	CalcUnitParameter.BattleParameter CreateRandomBattleParameter(string name)
	{
		// Every call gives the same values: 3 for physical and magic attack, 1 for each defense,
		// hit, evasion, critical and critical evasion, and DamageRate at the default 1. Only the
		// name differs between callers.
		return new BattleParameter(name + "Rand", 3, 1, 3, 1, 1, 1, 1, 1);
	}

	/// <summary> プレイヤーの装備データ </summary>
	public class GearParameter {
		/// <summary>
		/// Fields are public and mutable and are filled by the two factory methods. Power is routed
		/// to physical or magic attack by the callers, not here.
		/// </summary>
		public int Power;
		public int PhysicalDefense;
		public int MagicDefense;
		public int Hit;
		public int Critical;
		public int Evasion;

		/// <summary> ステータス加算 </summary>
		public int Hp;
		/// <summary>
		/// Stat increments that the gear adds on top of the unit's own totals.
		/// </summary>
		public int Strength;
		public int Vitality;
		public int Intelligence;
		public int Mind;
		public int Agility;
		public int Dexterity;
		public int Luck;

		/// <summary> masterから初期化 </summary>
		public static CalcUnitParameter.GearParameter FromPlayerGear(PlayerItem pi)
		{
			MasterDataTable.GearGear gear = pi.gear;
			// The rank bonus is looked up from pi.gear_level. Only this bonus depends on the gear
			// kind; the base master values are copied for every kind.
			var incrValue = MasterDataTable.GearRankIncr.FromRank(pi.gear_level);
			// 種別7は防御値、それ以外は攻撃力を強化
			var incrPower = pi.gear.kind_GearKind == 7 ? 0 : incrValue.power;
			// Only one side of the rank bonus is used: kind 7 takes the physical and magic defense
			// bonuses and no power, and any other kind takes power only. Example: power 10 with a
			// rank power bonus of 3, on a kind other than 7, gives Power 13 and unchanged
			// defenses.
			var incrPD = pi.gear.kind_GearKind == 7 ? incrValue.physical_defense : 0;
			var incrMD = pi.gear.kind_GearKind == 7 ? incrValue.magic_defense : 0;
			// Hit, critical, evasion and every stat increment come from the master gear as they
			// are, without any rank bonus.
			return new GearParameter { Power = gear.power + incrPower
										, PhysicalDefense = gear.physical_defense + incrPD
										, MagicDefense = gear.magic_defense + incrMD
										, Hit = gear.hit
										, Critical = gear.critical
										, Evasion = gear.evasion
										, Hp = gear.hp_incremental
										, Strength = gear.strength_incremental
										, Vitality = gear.vitality_incremental
										, Intelligence = gear.intelligence_incremental
										, Mind = gear.mind_incremental
										, Agility = gear.agility_incremental
										, Dexterity = gear.dexterity_incremental
										, Luck = gear.lucky_incremental };
		}

		/// <summary> masterから初期化 </summary>
		public static CalcUnitParameter.GearParameter FromGearGear(MasterDataTable.GearGear gear)
		{
			// Same mapping as FromPlayerGear but with no rank bonus. It is used where only master
			// gear data is at hand (initial gear, friend gear).
			return new GearParameter { Power = gear.power
										, PhysicalDefense = gear.physical_defense
										, MagicDefense = gear.magic_defense
										, Hit = gear.hit
										, Critical = gear.critical
										, Evasion = gear.evasion
										, Hp = gear.hp_incremental
										, Strength = gear.strength_incremental
										, Vitality = gear.vitality_incremental
										, Intelligence = gear.intelligence_incremental
										, Mind = gear.mind_incremental
										, Agility = gear.agility_incremental
										, Dexterity = gear.dexterity_incremental
										, Luck = gear.lucky_incremental };
		}
	}

	/// <summary> 戦闘外UnitParameter </summary>
	public class NonBattleParameter {
		/// <summary> HP </summary>
		public int Hp;
		/// <summary> 力 </summary>
		public int Strength;
		/// <summary> 魔力 </summary>
		public int Intelligence;
		/// <summary> 体力 </summary>
		public int Vitality;
		/// <summary> 心力 </summary>
		public int Mind;
		/// <summary> 速さ </summary>
		public int Agility;
		/// <summary> 器用 </summary>
		public int Dexterity;
		/// <summary> 運 </summary>
		public int Luck;
		/// <summary> 移動 </summary>
		public int Move;

		/// <summary> 物攻 </summary>
		public int PhysicalAttack;
		/// <summary> 物防 </summary>
		public int PhysicalDefense;
		/// <summary> 魔攻 </summary>
		public int MagicAttack;
		/// <summary> 魔防 </summary>
		public int MagicDefense;
		/// <summary> 命中 </summary>
		public int Hit;
		/// <summary> 必殺 </summary>
		public int Critical;
		/// <summary> 回避 </summary>
		public int Evasion;
		/// <summary> 戦闘力 </summary>
		public int Combat;

		/// <summary> PlayerUnitと装備から初期化 </summary>
		public static CalcUnitParameter.NonBattleParameter FromPlayerUnitWithPlayerGear(PlayerUnit playerUnit, PlayerItem playerGear)
		{
			// The owned item's rank bonus is applied inside FromPlayerGear, before the shared
			// calculation runs.
			var gearParameter = CalcUnitParameter.GearParameter.FromPlayerGear(playerGear);
			return FromPlayerUnitWithGearParameter(playerUnit, gearParameter);
		}

		/// <summary> PlayerUnitと装備パラメータから初期化 </summary>
		public static CalcUnitParameter.NonBattleParameter FromPlayerUnitWithGearParameter(PlayerUnit playerUnit, GearParameter gearParameter)
		{

			// Proficiency bonuses, added below to physical attack, magic attack, hit and evasion.
			var undp = playerUnit.ProficiencyIncr;

			var p = new CalcUnitParameter.NonBattleParameter();
			// Primary stats are unit totals plus gear increments, and every derived value below is
			// computed from these already-increased stats.
			p.Hp = playerUnit.total_hp + gearParameter.Hp;
			p.Strength = playerUnit.total_strength + gearParameter.Strength;
			p.Intelligence = playerUnit.total_intelligence + gearParameter.Intelligence;
			p.Vitality = playerUnit.total_vitality + gearParameter.Vitality;
			p.Mind = playerUnit.total_mind + gearParameter.Mind;
			p.Agility = playerUnit.total_agility + gearParameter.Agility;
			p.Dexterity = playerUnit.total_dexterity + gearParameter.Dexterity;
			p.Luck = playerUnit.total_lucky + gearParameter.Luck;
			// Move comes from the unit alone; gear does not change it.
			p.Move = playerUnit.move;

			var power = 0;
			var magicPower = 0;
			// The attack type is taken from the unit's equipped or initial gear, not from the
			// gearParameter passed in. Magic gear puts its power into magic attack only, and any
			// other gear puts it into physical attack only.
			if (playerUnit.equippedGearOrInitial.attack_type == MasterDataTable.GearAttackType.magic)
			{
				magicPower = gearParameter.Power;
			}
			else {
				power = gearParameter.Power;
			}

			// Physical attack is strength plus routed power plus proficiency. The defenses add the
			// gear's defense to vitality or to mind.
			p.PhysicalAttack = p.Strength + power + undp.physical_attack;
			p.PhysicalDefense = p.Vitality + gearParameter.PhysicalDefense;
			// Magic attack also adds the unit's MinMagicBulletPower on top of any routed gear
			// power.
			p.MagicAttack = p.Intelligence + playerUnit.MinMagicBulletPower + magicPower + undp.magic_attack;
			p.MagicDefense = p.Mind + gearParameter.MagicDefense;
			// Integer division truncates: Dex 11 and Luk 4 give (33+4)/2 = 18 before gear and
			// proficiency hit are added.
			p.Hit = ((p.Dexterity * 3 + p.Luck) / 2) + gearParameter.Hit + undp.hit;
			p.Critical = (p.Dexterity / 2) + gearParameter.Critical;
			p.Evasion = ((p.Agility * 3 + p.Luck) / 2) + gearParameter.Evasion + undp.evasion;
			// Combat counts the four attack and defense values in full, plus half of hit +
			// critical + evasion, plus HP. Example: attack/defense values 30, 20, 10 and 15, hit
			// 25, critical 5, evasion 20 and HP 100 give 75 + 25 + 100 = 200.
			p.Combat = p.PhysicalAttack + p.PhysicalDefense + p.MagicAttack + p.MagicDefense + ((p.Hit + p.Critical + p.Evasion) / 2) + p.Hp;

			return p;
		}

		/// <summary> PlayerUnitから初期化 </summary>
		public static CalcUnitParameter.NonBattleParameter FromPlayerUnit(PlayerUnit playerUnit)
		{
			// Without an owned equipped item, the master gear from equippedGearOrInitial is used
			// without a rank bonus; otherwise the owned item is used with its rank bonus.
			var gearParameter = playerUnit.equippedGear == null ? 
				CalcUnitParameter.GearParameter.FromGearGear(playerUnit.equippedGearOrInitial) : 
				CalcUnitParameter.GearParameter.FromPlayerGear(playerUnit.equippedGear);
			return FromPlayerUnitWithGearParameter(playerUnit, gearParameter);
		}

		/// <summary>
		/// フレンドのパラメータを基に作成
		/// </summary>
		public static CalcUnitParameter.NonBattleParameter FromPlayerFriendWithGearParameter(PlayerFriend playerFriend, GearParameter gearParameter)
		{
			// Same calculation as FromPlayerUnitWithGearParameter, applied to the friend's leader
			// unit.
			var u = playerFriend.leader_unit;
			var undp = u.ProficiencyIncr;

			var p = new CalcUnitParameter.NonBattleParameter();
			p.Hp = u.total_hp + gearParameter.Hp;
			p.Strength = u.total_strength + gearParameter.Strength;
			p.Intelligence = u.total_intelligence + gearParameter.Intelligence;
			p.Vitality = u.total_vitality + gearParameter.Vitality;
			p.Mind = u.total_mind + gearParameter.Mind;
			p.Agility = u.total_agility + gearParameter.Agility;
			p.Dexterity = u.total_dexterity + gearParameter.Dexterity;
			p.Luck = u.total_lucky + gearParameter.Luck;
			p.Move = u.move;

			var power = 0;
			var magicPower = 0;

			// フレンドの装備、無ければ初期装備
			GearGear gear;
			// Only the first entry of gear_ids is looked at, and an empty array falls back to the
			// leader unit's initial gear. This gear decides only whether gearParameter.Power
			// counts as magic or physical attack.
			if (playerFriend.gear_ids.Length > 0)
			{
				var gearID = 0;
				gearID = playerFriend.gear_ids[0].Value;

				// MasterデータからGearGearを取得
				gear = MasterData.GearGear[gearID];
			}
			else
			{
				gear = u.unit.initial_gear;
			}

			// Same routing as for a player unit: magic gear puts its power into magic attack only.
			if (gear.attack_type == MasterDataTable.GearAttackType.magic)
			{
				magicPower = gearParameter.Power;
			}
			else {
				power = gearParameter.Power;
			}

			// Derived values use the same formulas as the player path, with the leader unit's
			// proficiency and MinMagicBulletPower.
			p.PhysicalAttack = p.Strength + power + undp.physical_attack;
			p.PhysicalDefense = p.Vitality + gearParameter.PhysicalDefense;
			p.MagicAttack = p.Intelligence + u.MinMagicBulletPower + magicPower + undp.magic_attack;
			p.MagicDefense = p.Mind + gearParameter.MagicDefense;
			p.Hit = ((p.Dexterity * 3 + p.Luck) / 2) + gearParameter.Hit + undp.hit;
			p.Critical = (p.Dexterity / 2) + gearParameter.Critical;
			p.Evasion = ((p.Agility * 3 + p.Luck) / 2) + gearParameter.Evasion + undp.evasion;
			// This is the same Combat formula as the player path, so friend values and own units
			// are on one scale.
			p.Combat = p.PhysicalAttack + p.PhysicalDefense + p.MagicAttack + p.MagicDefense + ((p.Hit + p.Critical + p.Evasion) / 2) + p.Hp;

			return p;
		}

		/// <summary>
		/// フレンドのパラメータを基に作成
		/// </summary>
		public static CalcUnitParameter.NonBattleParameter FromPlayerFriend(PlayerFriend playerFriend)
		{
			// フレンドの装備、無ければ初期装備
			GearGear gear;
			// Picks the friend's gear with the same rule that FromPlayerFriendWithGearParameter
			// repeats for the attack type.
			if (playerFriend.gear_ids.Length > 0)
			{
				var gearID = 0;
				gearID = playerFriend.gear_ids[0].Value;

				// MasterデータからGearGearを取得
				gear = MasterData.GearGear[gearID];
			}
			else
			{
				gear = playerFriend.leader_unit.unit.initial_gear;
			}

			// Only master data is used, so no rank bonus enters friend values.
			var gearParameter = CalcUnitParameter.GearParameter.FromGearGear(gear);
			return FromPlayerFriendWithGearParameter(playerFriend, gearParameter);
		}

	}

	/// <summary>
	/// スキル込みの戦闘パラメータ
	/// </summary>
	public class BattleParameter_
	{
		/// <summary> HP </summary>
		public int Hp;
		/// <summary> 力 </summary>
		public int Strength;
		/// <summary> 魔力 </summary>
		public int Intelligence;
		/// <summary> 体力 </summary>
		public int Vitality;
		/// <summary> 心力 </summary>
		public int Mind;
		/// <summary> 速さ </summary>
		public int Agility;
		/// <summary> 器用 </summary>
		public int Dexterity;
		/// <summary> 運 </summary>
		public int Luck;
		/// <summary> 移動 </summary>
		public int Move;

		/// <summary> HP(スキルによる上昇値) </summary>
		public int HpIncr;
		/// <summary> 力(スキルによる上昇値) </summary>
		public int StrengthIncr;
		/// <summary> 魔力(スキルによる上昇値) </summary>
		public int IntelligenceIncr;
		/// <summary> 体力(スキルによる上昇値) </summary>
		public int VitalityIncr;
		/// <summary> 心力(スキルによる上昇値) </summary>
		public int MindIncr;
		/// <summary> 速さ(スキルによる上昇値) </summary>
		public int AgilityIncr;
		/// <summary> 器用(スキルによる上昇値) </summary>
		public int DexterityIncr;
		/// <summary> 運(スキルによる上昇値) </summary>
		public int LuckIncr;
		/// <summary> 移動(スキルによる上昇値) </summary>
		public int MoveIncr;

		/// <summary> 物攻 </summary>
		public int PhysicalAttack;
		/// <summary> 物防 </summary>
		public int PhysicalDefense;
		/// <summary> 魔攻 </summary>
		public int MagicAttack;
		/// <summary> 魔防 </summary>
		public int MagicDefense;
		/// <summary> 命中 </summary>
		public int Hit;
		/// <summary> 必殺 </summary>
		public int Critical;
		/// <summary> 回避 </summary>
		public int Evasion;
		/// <summary> 戦闘力 </summary>
		public int Combat;

		/// <summary> 物攻(スキルによる上昇値) </summary>
		public int PhysicalAttackIncr;
		/// <summary> 物防(スキルによる上昇値) </summary>
		public int PhysicalDefenseIncr;
		/// <summary> 魔攻(スキルによる上昇値) </summary>
		public int MagicAttackIncr;
		/// <summary> 魔防(スキルによる上昇値) </summary>
		public int MagicDefenseIncr;
		/// <summary> 命中(スキルによる上昇値) </summary>
		public int HitIncr;
		/// <summary> 必殺(スキルによる上昇値) </summary>
		public int CriticalIncr;
		/// <summary> 回避(スキルによる上昇値) </summary>
		public int EvasionIncr;
		/// <summary> 戦闘力(スキルによる上昇値) </summary>
		public int CombatIncr;

		/// <summary> スキルによる加算を得る </summary>
		private static int GetSkillAdd(BE.Unit beUnit, MasterDataTable.BattleskillEffectLogicEnum fix_logic)
		{
			// スキルによる調整
			var skill_add = 0;
			// スキルを走査して fix_ ロジックを探す
			foreach (var skillEffect in beUnit.skillEffects.EnabledBuffDebuff(fix_logic, beUnit))
			{
				// 固定値とスキル補正値を足す
				skill_add += skillEffect.effect.GetInt("value") + skillEffect.baseSkillLevel * skillEffect.effect.GetInt("skill_ratio");
			}
			// Each matching effect contributes its "value" plus baseSkillLevel × "skill_ratio".
			// For example, value 5, skill level 3 and skill_ratio 2 add 11. No matching effect
			// gives 0.
			return skill_add;
		}

		/// <summary> スキルによる倍率を得る </summary>
		private static float GetSkillMul(BE.Unit beUnit, MasterDataTable.BattleskillEffectLogicEnum ratio_logic)
		{
			// スキルによる調整
			var skill_mul = 1.0f;
			// スキルを走査して ratio_ ロジックを探す
			foreach (var skillEffect in beUnit.skillEffects.EnabledBuffDebuff(ratio_logic, beUnit))
			{
				// スキルの倍率を取得
				skill_mul *= skillEffect.effect.GetFloat("percentage");
			}
			// This is the product of every matching "percentage", starting from 1.0. With no
			// effect the stat is left unscaled, and effects of 1.2 and 1.5 scale it by 1.8.
			return skill_mul;
		}

		/// <summary> beUnit から初期化 </summary>
		public static CalcUnitParameter.BattleParameter_ FromBeUnit(BE.Unit beUnit)
		{
			// One fixed add and one multiplier are gathered per stat, each from the effects
			// enabled for this unit.
			var skillHp = GetSkillAdd(beUnit, MasterDataTable.BattleskillEffectLogicEnum.fix_hp);
			var skillStrength = GetSkillAdd(beUnit, MasterDataTable.BattleskillEffectLogicEnum.fix_strength);
			var skillIntelligence = GetSkillAdd(beUnit, MasterDataTable.BattleskillEffectLogicEnum.fix_intelligence);
			var skillVitality = GetSkillAdd(beUnit, MasterDataTable.BattleskillEffectLogicEnum.fix_vitality);
			var skillMind = GetSkillAdd(beUnit, MasterDataTable.BattleskillEffectLogicEnum.fix_mind);
			var skillAgility = GetSkillAdd(beUnit, MasterDataTable.BattleskillEffectLogicEnum.fix_agility);
			var skillDexterity = GetSkillAdd(beUnit, MasterDataTable.BattleskillEffectLogicEnum.fix_dexterity);
			var skillLuck = GetSkillAdd(beUnit, MasterDataTable.BattleskillEffectLogicEnum.fix_luck);
			var skillMove = GetSkillAdd(beUnit, MasterDataTable.BattleskillEffectLogicEnum.fix_move);
			var skillPhysicalAttack = GetSkillAdd(beUnit, MasterDataTable.BattleskillEffectLogicEnum.fix_physical_attack);
			var skillPhysicalDefense = GetSkillAdd(beUnit, MasterDataTable.BattleskillEffectLogicEnum.fix_physical_defense);
			var skillMagicAttack = GetSkillAdd(beUnit, MasterDataTable.BattleskillEffectLogicEnum.fix_magic_attack);
			var skillMagicDefense = GetSkillAdd(beUnit, MasterDataTable.BattleskillEffectLogicEnum.fix_magic_defense);
			var skillHit = GetSkillAdd(beUnit, MasterDataTable.BattleskillEffectLogicEnum.fix_hit);
			var skillCritical = GetSkillAdd(beUnit, MasterDataTable.BattleskillEffectLogicEnum.fix_critical);
			var skillEvasion = GetSkillAdd(beUnit, MasterDataTable.BattleskillEffectLogicEnum.fix_evasion);

			// The multipliers are applied before gear and fixed adds in the primary stats, and
			// before fixed adds in the derived values.
			var skillRatioHp = GetSkillMul(beUnit, MasterDataTable.BattleskillEffectLogicEnum.ratio_hp);
			var skillRatioStrength = GetSkillMul(beUnit, MasterDataTable.BattleskillEffectLogicEnum.ratio_strength);
			var skillRatioIntelligence = GetSkillMul(beUnit, MasterDataTable.BattleskillEffectLogicEnum.ratio_intelligence);
			var skillRatioVitality = GetSkillMul(beUnit, MasterDataTable.BattleskillEffectLogicEnum.ratio_vitality);
			var skillRatioMind = GetSkillMul(beUnit, MasterDataTable.BattleskillEffectLogicEnum.ratio_mind);
			var skillRatioAgility = GetSkillMul(beUnit, MasterDataTable.BattleskillEffectLogicEnum.ratio_agility);
			var skillRatioDexterity = GetSkillMul(beUnit, MasterDataTable.BattleskillEffectLogicEnum.ratio_dexterity);
			var skillRatioLuck = GetSkillMul(beUnit, MasterDataTable.BattleskillEffectLogicEnum.ratio_luck);
			var skillRatioMove = GetSkillMul(beUnit, MasterDataTable.BattleskillEffectLogicEnum.ratio_move);
			var skillRatioPhysicalAttack = GetSkillMul(beUnit, MasterDataTable.BattleskillEffectLogicEnum.ratio_physical_attack);
			var skillRatioPhysicalDefense = GetSkillMul(beUnit, MasterDataTable.BattleskillEffectLogicEnum.ratio_physical_defense);
			var skillRatioMagicAttack = GetSkillMul(beUnit, MasterDataTable.BattleskillEffectLogicEnum.ratio_magic_attack);
			var skillRatioMagicDefense = GetSkillMul(beUnit, MasterDataTable.BattleskillEffectLogicEnum.ratio_magic_defense);
			var skillRatioHit = GetSkillMul(beUnit, MasterDataTable.BattleskillEffectLogicEnum.ratio_hit);
			var skillRatioCritical = GetSkillMul(beUnit, MasterDataTable.BattleskillEffectLogicEnum.ratio_critical);
			var skillRatioEvasion = GetSkillMul(beUnit, MasterDataTable.BattleskillEffectLogicEnum.ratio_evasion);

			// Gear is chosen as in NonBattleParameter.FromPlayerUnit: the owned item with its rank
			// bonus, else the master gear without one.
			var u = beUnit.playerUnit;
			var gearPrm = u.equippedGear == null ? GearParameter.FromGearGear(u.equippedGearOrInitial) : GearParameter.FromPlayerGear(u.equippedGear);
			var undp = u.ProficiencyIncr;

			// スキルによるステータス調整を加え、適性値を計算する
			var p = new BattleParameter_();
			// Each primary stat is total × multiplier + gear increment + fixed add, truncated once
			// at the end. Example: total strength 40, multiplier 1.2, gear +5 and fixed +3 give 48
			// + 5 + 3 = 56.
			p.Hp = (int)((u.total_hp * skillRatioHp) + gearPrm.Hp + skillHp);
			p.Strength = (int)((u.total_strength * skillRatioStrength) + gearPrm.Strength + skillStrength);
			p.Intelligence = (int)((u.total_intelligence * skillRatioIntelligence) + gearPrm.Intelligence + skillIntelligence);
			p.Vitality = (int)((u.total_vitality * skillRatioVitality) + gearPrm.Vitality + skillVitality);
			p.Mind = (int)((u.total_mind * skillRatioMind) + gearPrm.Mind + skillMind);
			p.Agility = (int)((u.total_agility * skillRatioAgility) + gearPrm.Agility + skillAgility);
			p.Dexterity = (int)((u.total_dexterity * skillRatioDexterity) + gearPrm.Dexterity + skillDexterity);
			p.Luck = (int)((u.total_lucky * skillRatioLuck) + gearPrm.Luck + skillLuck);
			// Move gets no gear term, matching the non-battle value, which has none.
			p.Move = (int)(u.move * skillRatioMove + skillMove);

			//	スキルによる上昇値を計算
			var nbp = CalcUnitParameter.NonBattleParameter.FromPlayerUnit(u);
			// Each increase is measured against NonBattleParameter.FromPlayerUnit, which uses the
			// same totals and gear but no skills. So with no matching skill effects, every primary
			// stat increase here is 0.
			p.HpIncr = p.Hp - nbp.Hp;
			p.StrengthIncr = p.Strength - nbp.Strength;
			p.IntelligenceIncr = p.Intelligence - nbp.Intelligence;
			p.VitalityIncr = p.Vitality - nbp.Vitality;
			p.MindIncr = p.Mind - nbp.Mind;
			p.AgilityIncr = p.Agility - nbp.Agility;
			p.DexterityIncr = p.Dexterity - nbp.Dexterity;
			p.LuckIncr = p.Luck - nbp.Luck;
			p.MoveIncr = p.Move - nbp.Move;

			// The magic check here is whether the unit carries any magic bullet, while the
			// non-battle baseline decides by the equipped gear's attack type. When the two
			// disagree, the attack increases below include gear power moved between physical and
			// magic attack.
			var isMagicBullet = beUnit.magicBullets.Any();
			var attack = isMagicBullet ? 0 : gearPrm.Power;
			var magicPower = isMagicBullet ? gearPrm.Power : 0;

			// 戦闘用のステータス計算
			p.PhysicalAttack = (int)(((p.Strength + attack + undp.physical_attack) * skillRatioPhysicalAttack) + skillPhysicalAttack);
			// Derived values use the skill-adjusted primaries, then their own multiplier, then
			// their own fixed add, so a stat multiplier and a derived-value multiplier compound.
			p.PhysicalDefense = (int)(((p.Vitality + gearPrm.PhysicalDefense) * skillRatioPhysicalDefense) + skillPhysicalDefense);
			p.MagicAttack = (int)(((p.Intelligence + u.MinMagicBulletPower + magicPower + undp.magic_attack) * skillRatioMagicAttack) + skillMagicAttack);
			p.MagicDefense = (int)(((p.Mind + gearPrm.MagicDefense) * skillRatioMagicDefense) + skillMagicDefense);
			// Example: Dex 20, Luk 10, gear hit 5, proficiency hit 0, multiplier 1.1 and fixed +2
			// give (60+10)/2 = 35, then 40, then ×1.1 = 44, then 46.
			p.Hit = (int)((((p.Dexterity * 3 + p.Luck) / 2 + gearPrm.Hit + undp.hit) * skillRatioHit) + skillHit);
			p.Critical = (int)(((p.Dexterity / 2 + gearPrm.Critical) * skillRatioCritical) + skillCritical);
			p.Evasion = (int)((((p.Agility * 3 + p.Luck) / 2 + gearPrm.Evasion + undp.evasion) * skillRatioEvasion) + skillEvasion);
			// Same Combat formula as NonBattleParameter, applied to the skill-adjusted values.
			p.Combat = p.PhysicalAttack + p.PhysicalDefense + p.MagicAttack + p.MagicDefense + ((p.Hit + p.Critical + p.Evasion) / 2) + p.Hp;

			// スキルによる戦闘用ステータスの上昇値を計算
			p.PhysicalAttackIncr = p.PhysicalAttack - nbp.PhysicalAttack;
			p.PhysicalDefenseIncr = p.PhysicalDefense - nbp.PhysicalDefense;
			p.MagicAttackIncr = p.MagicAttack - nbp.MagicAttack;
			p.MagicDefenseIncr = p.MagicDefense - nbp.MagicDefense;
			p.HitIncr = p.Hit - nbp.Hit;
			p.CriticalIncr = p.Critical - nbp.Critical;
			p.EvasionIncr = p.Evasion - nbp.Evasion;
			// CombatIncr compares against the skill-free Combat, so it reflects every change above
			// at once.
			p.CombatIncr = p.Combat - nbp.Combat;

			return p;
		}
	}

	/// <summary>
	/// 戦闘中のキャラひとり当たりのパラメータ
	/// </summary>
	public class BeforeDuelUnitParameter {
		/// <summary> HP </summary>
		public int Hp;
		/// <summary> 力 </summary>
		public int Strength;
		/// <summary> 魔力 </summary>
		public int Intelligence;
		/// <summary> 体力 </summary>
		public int Vitality;
		/// <summary> 心力 </summary>
		public int Mind;
		/// <summary> 速さ </summary>
		public int Agility;
		/// <summary> 器用 </summary>
		public int Dexterity;
		/// <summary> 運 </summary>
		public int Luck;
		/// <summary> 移動 </summary>
		public int Move;

		/// <summary> 物攻 </summary>
		public int PhysicalAttack;
		/// <summary> 物防 </summary>
		public int PhysicalDefense;
		/// <summary> 魔攻 </summary>
		public int MagicAttack;
		/// <summary> 魔防 </summary>
		public int MagicDefense;
		/// <summary> 命中 </summary>
		public int Hit;
		/// <summary> 必殺 </summary>
		public int Critical;
		/// <summary> 回避 </summary>
		public int Evasion;
		/// <summary> 必殺回避 </summary>
		public int CriticalEvasion;
		/// <summary> 攻撃速度 </summary>
		public int AttackSpeed;

		/// <summary> スキルによる加算を得る </summary>
		private static int GetSkillAdd(BE.Unit beUnit, BE.Unit beTarget, int attackType, MasterDataTable.BattleskillEffectLogicEnum fix_logic)
		{
			// Unlike the version in BattleParameter_, only each effect's "value" is added here,
			// with no skill-level term.
			var skill_add = 0;
			// Effects are also filtered by the opposing unit and attackType, so the same unit can
			// get different values per opponent and per role.
			foreach (var skillEffect in beUnit.skillEffects.EnabledBuffDebuff(fix_logic, beUnit, beTarget, attackType))
			{
				skill_add += skillEffect.effect.GetInt("value");
			}
			return skill_add;
		}

		/// <summary> スキルによる倍率を得る </summary>
		private static float GetSkillMul(BE.Unit beUnit, BE.Unit beTarget, int attackType, MasterDataTable.BattleskillEffectLogicEnum ratio_logic)
		{
			// Starts at 1.0 and multiplies in each matching "percentage"; with no matching effect
			// the multiplier stays 1.0.
			var skill_mul = 1.0f;
			foreach (var skillEffect in beUnit.skillEffects.EnabledBuffDebuff(ratio_logic, beUnit, beTarget, attackType))
			{
				skill_mul *= skillEffect.effect.GetFloat("percentage");
			}
			return skill_mul;
		}

		/// <summary>
		/// Builds one side's duel values: skill adds and multipliers as in BattleParameter_, plus
		/// opponent-dependent ratios, gear-kind bonuses, support from neighboring units, terrain
		/// and the chosen magic bullet. landform, beTarget and beTarget.playerUnit are read, so
		/// they must be set.
		/// </summary>
		public static CalcUnitParameter.BeforeDuelUnitParameter FromBeUnit(BE.Unit beUnit, BE.Unit beTarget, MasterDataTable.BattleLandform landform, BE.Unit[] neighborUnits, BE.MagicBullet beMagicBullet, int attackType)
		{
			var skillHp = GetSkillAdd(beUnit, beTarget, attackType, MasterDataTable.BattleskillEffectLogicEnum.fix_hp);
			var skillStrength = GetSkillAdd(beUnit, beTarget, attackType, MasterDataTable.BattleskillEffectLogicEnum.fix_strength);
			var skillIntelligence = GetSkillAdd(beUnit, beTarget, attackType, MasterDataTable.BattleskillEffectLogicEnum.fix_intelligence);
			var skillVitality = GetSkillAdd(beUnit, beTarget, attackType, MasterDataTable.BattleskillEffectLogicEnum.fix_vitality);
			var skillMind = GetSkillAdd(beUnit, beTarget, attackType, MasterDataTable.BattleskillEffectLogicEnum.fix_mind);
			var skillAgility = GetSkillAdd(beUnit, beTarget, attackType, MasterDataTable.BattleskillEffectLogicEnum.fix_agility);
			var skillDexterity = GetSkillAdd(beUnit, beTarget, attackType, MasterDataTable.BattleskillEffectLogicEnum.fix_dexterity);
			var skillLuck = GetSkillAdd(beUnit, beTarget, attackType, MasterDataTable.BattleskillEffectLogicEnum.fix_luck);
			var skillMove = GetSkillAdd(beUnit, beTarget, attackType, MasterDataTable.BattleskillEffectLogicEnum.fix_move);
			var skillPhysicalAttack = GetSkillAdd(beUnit, beTarget, attackType, MasterDataTable.BattleskillEffectLogicEnum.fix_physical_attack);
			var skillPhysicalDefense = GetSkillAdd(beUnit, beTarget, attackType, MasterDataTable.BattleskillEffectLogicEnum.fix_physical_defense);
			var skillMagicAttack = GetSkillAdd(beUnit, beTarget, attackType, MasterDataTable.BattleskillEffectLogicEnum.fix_magic_attack);
			var skillMagicDefense = GetSkillAdd(beUnit, beTarget, attackType, MasterDataTable.BattleskillEffectLogicEnum.fix_magic_defense);
			var skillHit = GetSkillAdd(beUnit, beTarget, attackType, MasterDataTable.BattleskillEffectLogicEnum.fix_hit);
			var skillCritical = GetSkillAdd(beUnit, beTarget, attackType, MasterDataTable.BattleskillEffectLogicEnum.fix_critical);
			var skillEvasion = GetSkillAdd(beUnit, beTarget, attackType, MasterDataTable.BattleskillEffectLogicEnum.fix_evasion);

			// The multipliers use the same target and attackType as the fixed adds above.
			var skillRatioHp = GetSkillMul(beUnit, beTarget, attackType, MasterDataTable.BattleskillEffectLogicEnum.ratio_hp);
			var skillRatioStrength = GetSkillMul(beUnit, beTarget, attackType, MasterDataTable.BattleskillEffectLogicEnum.ratio_strength);
			var skillRatioIntelligence = GetSkillMul(beUnit, beTarget, attackType, MasterDataTable.BattleskillEffectLogicEnum.ratio_intelligence);
			var skillRatioVitality = GetSkillMul(beUnit, beTarget, attackType, MasterDataTable.BattleskillEffectLogicEnum.ratio_vitality);
			var skillRatioMind = GetSkillMul(beUnit, beTarget, attackType, MasterDataTable.BattleskillEffectLogicEnum.ratio_mind);
			var skillRatioAgility = GetSkillMul(beUnit, beTarget, attackType, MasterDataTable.BattleskillEffectLogicEnum.ratio_agility);
			var skillRatioDexterity = GetSkillMul(beUnit, beTarget, attackType, MasterDataTable.BattleskillEffectLogicEnum.ratio_dexterity);
			var skillRatioLuck = GetSkillMul(beUnit, beTarget, attackType, MasterDataTable.BattleskillEffectLogicEnum.ratio_luck);
			var skillRatioMove = GetSkillMul(beUnit, beTarget, attackType, MasterDataTable.BattleskillEffectLogicEnum.ratio_move);
			var skillRatioPhysicalAttack = GetSkillMul(beUnit, beTarget, attackType, MasterDataTable.BattleskillEffectLogicEnum.ratio_physical_attack);
			var skillRatioPhysicalDefense = GetSkillMul(beUnit, beTarget, attackType, MasterDataTable.BattleskillEffectLogicEnum.ratio_physical_defense);
			var skillRatioMagicAttack = GetSkillMul(beUnit, beTarget, attackType, MasterDataTable.BattleskillEffectLogicEnum.ratio_magic_attack);
			var skillRatioMagicDefense = GetSkillMul(beUnit, beTarget, attackType, MasterDataTable.BattleskillEffectLogicEnum.ratio_magic_defense);
			var skillRatioHit = GetSkillMul(beUnit, beTarget, attackType, MasterDataTable.BattleskillEffectLogicEnum.ratio_hit);
			var skillRatioCritical = GetSkillMul(beUnit, beTarget, attackType, MasterDataTable.BattleskillEffectLogicEnum.ratio_critical);
			var skillRatioEvasion = GetSkillMul(beUnit, beTarget, attackType, MasterDataTable.BattleskillEffectLogicEnum.ratio_evasion);

			var u = beUnit.playerUnit;
			// Gear choice matches the other paths: the owned item with its rank bonus, else the
			// master gear without one.
			var gearPrm = u.equippedGear == null ? CalcUnitParameter.GearParameter.FromGearGear(u.equippedGearOrInitial) : CalcUnitParameter.GearParameter.FromPlayerGear(u.equippedGear);

			var undp = u.ProficiencyIncr;

			var px = new CalcUnitParameter.BeforeDuelUnitParameter();

			// epty scales gear power in both attack formulas. gki supplies an attack bonus (Item1)
			// and a hit bonus (Item2), both depending on the target's player unit.
			var epty = u.GetElementOrKindRatio(beTarget.playerUnit);
			var gki = u.GetGearKindIncr(beTarget.playerUnit);
			
			// Support bonuses come from the neighbors' player units; iss feeds hit, critical,
			// evasion and critical evasion.
			var neighborPlayerUnits = neighborUnits.Select(x => x.playerUnit).ToArray();
			var iss = u.GetIntimateDuelSupport(neighborPlayerUnits);
			var magicPower = 0;
			// Magic power comes only from the bullet used in this duel and stays 0 without one.
			// MinMagicBulletPower is not used on this path.
			if (beMagicBullet != null)
			{
				magicPower = beMagicBullet.power;
			}

			// スキルによるステータス調整を加え、適性値を計算する
			px.Hp = (int)( (u.total_hp * skillRatioHp) + gearPrm.Hp + skillHp);
			// Primary stats follow total × multiplier + gear increment + fixed add, truncated once
			// per stat.
			px.Strength = (int)( (u.total_strength * skillRatioStrength) + gearPrm.Strength + skillStrength);
			px.Intelligence = (int)( (u.total_intelligence * skillRatioIntelligence) + gearPrm.Intelligence + skillIntelligence);
			px.Vitality = (int)( (u.total_vitality * skillRatioVitality) + gearPrm.Vitality + skillVitality);
			px.Mind = (int)( (u.total_mind * skillRatioMind) + gearPrm.Mind + skillMind);
			px.Agility = (int)( (u.total_agility * skillRatioAgility) + gearPrm.Agility + skillAgility);
			px.Dexterity = (int)( (u.total_dexterity * skillRatioDexterity) + gearPrm.Dexterity + skillDexterity);
			px.Luck = (int)( (u.total_lucky * skillRatioLuck) + gearPrm.Luck + skillLuck);
			px.Move = (int)( (u.move * skillRatioMove) + skillMove);
			
			// On this path, gear power scaled by epty enters both physical and magic attack,
			// whatever the gear's attack type. gki.Item1 is added after the multiplier, so it is
			// never scaled.
			px.PhysicalAttack = (int)( ((px.Strength + (gearPrm.Power * epty) + undp.physical_attack) * skillRatioPhysicalAttack) + skillPhysicalAttack + gki.Item1);
			// Terrain defense bonuses are added after the multiplier and the fixed add, so they
			// are not scaled either.
			px.PhysicalDefense = (int)( ((px.Vitality + gearPrm.PhysicalDefense) * skillRatioPhysicalDefense) + skillPhysicalDefense + landform.physical_defense_incr);
			px.MagicAttack = (int)( ((px.Intelligence + magicPower + (gearPrm.Power * epty) + undp.magic_attack)  * skillRatioMagicAttack) + skillMagicAttack + gki.Item1);
			px.MagicDefense = (int)( ((px.Mind + gearPrm.MagicDefense) * skillRatioMagicDefense) + skillMagicDefense + landform.magic_defense_incr);
			// After scaling, hit adds the skill fixed value, gki.Item2, neighbor support and
			// terrain. Example: a scaled hit of 40 with bonuses 2 + 3 + 5 + 10 gives 60.
			px.Hit = (int)( ((((px.Dexterity * 3 + px.Luck)/2) + gearPrm.Hit + undp.hit) * skillRatioHit) + skillHit + gki.Item2 + iss.hit + landform.hit_incr);
			px.Critical = (int)( (((px.Dexterity/2) + gearPrm.Critical) * skillRatioCritical) +  skillCritical + iss.critical + landform.critical_incr);
			px.Evasion = (int)( ((((px.Agility* 3 + px.Luck) /2) + gearPrm.Evasion + undp.evasion) * skillRatioEvasion) + skillEvasion + iss.evasion + landform.evasion_incr);
			// Critical evasion is luck plus neighbor support only; it has no multiplier, fixed
			// skill add or terrain term.
			px.CriticalEvasion = px.Luck + iss.critical_evasion;
			// Attack speed is agility minus the weight of the equipped or initial gear and, if one
			// is used, of the magic bullet. Example: agility 20, gear weight 5 and bullet weight 3
			// give 12. Nothing here keeps the result from going below 0.
			px.AttackSpeed = (px.Agility - u.equippedGearOrInitial.weight) - (beMagicBullet != null? beMagicBullet.weight: 0);

			// 相手の必殺無効スキル
			if (beTarget.skillEffects.Where(BattleskillEffectLogicEnum.critical_guard).Count() > 0)
			{
				// This is checked on the target's effects and applied last, so any critical_guard
				// entry there also removes the neighbor and terrain critical bonuses.
				px.Critical = 0;
			}

			return px;
		}
	}

	/// <summary>
	/// 戦闘のキャラふたり分のパラメータ
	/// </summary>
	public class BeforeDuelParameter
	{
		/// <summary>
		/// The number of attacks for the acting side, set in CreateSingle and possibly doubled
		/// there.
		/// </summary>
		public int AttackCount;
		/// <summary>
		/// Holds the acting weapon's fix_damage. When it has a value, both attack displays show it
		/// instead of attack minus defense.
		/// </summary>
		public int? FixDamage;

		public int DisplayPhysicalAttack
		{
			get
			{
				if (FixDamage.HasValue)
				{
					return FixDamage.Value;
				}
				// A plain difference of attacker attack and defender defense with no clamp, so it
				// can be negative. Both unit parameters must already be set, which CreateSingle
				// does.
				return attackerUnitParameter.PhysicalAttack - defenderUnitParameter.PhysicalDefense;
			}
		}
		public int DisplayMagicAttack
		{
			get
			{
				if (FixDamage.HasValue)
				{
					return FixDamage.Value;
				}
				return attackerUnitParameter.MagicAttack - defenderUnitParameter.MagicDefense;
			}
		}
		/// <summary>
		/// The hit and critical displays are not affected by FixDamage.
		/// </summary>
		public int DisplayHit
		{
			get
			{
				return attackerUnitParameter.Hit - defenderUnitParameter.Evasion;
			}
		}
		/// <summary>
		/// Critical minus the defender's critical evasion, which is luck plus neighbor support.
		/// </summary>
		public int DisplayCritical
		{
			get
			{
				return attackerUnitParameter.Critical - defenderUnitParameter.CriticalEvasion;
			}
		}

		/// <summary>
		/// 攻撃側キャラ
		/// </summary>
		public CalcUnitParameter.BeforeDuelUnitParameter attackerUnitParameter { get; protected set; }
		/// <summary>
		/// 防御側キャラ
		/// </summary>
		public CalcUnitParameter.BeforeDuelUnitParameter defenderUnitParameter { get; protected set; }

		/// <summary>
		/// ひとつのBeforeDuelParameterを生成
		/// </summary>
		public static CalcUnitParameter.BeforeDuelParameter CreateSingle(
			BE.Unit beAttackUnit,
			BE.MagicBullet beAttackMagicBullet,
			MasterDataTable.BattleLandform attackPanel,
			BE.Unit[] beAttackNeighborUnits,
			BE.Unit beDefenseUnit,
			BE.MagicBullet beDefenseMagicBullet,
			MasterDataTable.BattleLandform defensePanel,
			BE.Unit[] beDefenseNeighborUnits,
			bool isAttack)
		{
			var attackerUnitParameter = CalcUnitParameter.BeforeDuelUnitParameter.FromBeUnit(beAttackUnit, beDefenseUnit, attackPanel, beAttackNeighborUnits, beAttackMagicBullet, isAttack ? 1 : 2);// 攻撃判定は1 防御判定は2
			var defenderUnitParameter = CalcUnitParameter.BeforeDuelUnitParameter.FromBeUnit(beDefenseUnit, beAttackUnit, defensePanel, beDefenseNeighborUnits, beDefenseMagicBullet, isAttack ? 2 : 1);// 攻撃判定は2 防御判定は1

			// The properties have protected setters, so they are assigned through this object
			// initializer inside the class.
			var pr = new BeforeDuelParameter()
			{
				attackerUnitParameter = attackerUnitParameter,
				defenderUnitParameter = defenderUnitParameter,
			};

			// 攻撃回数計算
			pr.AttackCount = BattleFuncs.attackCount(beAttackUnit);
			// 二回行動チェック
			if (BattleFuncs.canOneMore(attackerUnitParameter, defenderUnitParameter))
			{
				// canOneMore compares the two sides' duel parameters. When it holds, the attack
				// count is doubled, for example from 1 to 2.
				pr.AttackCount *= 2;
			}
			// 固定ダメージ
			pr.FixDamage = beAttackUnit.weapon.gear.fix_damage;

			// FixDamage is read from the acting unit's weapon just above, so beAttackUnit.weapon
			// and its gear must be set.
			return pr;
		}

		/// <summary>
		/// ふたつのBeforeDuelParameterを生成
		/// </summary>
		public static Tuple<CalcUnitParameter.BeforeDuelParameter, CalcUnitParameter.BeforeDuelParameter> CreatePair(
			BE.Unit beAttackUnit,
			BE.MagicBullet beAttackMagicBullet,
			MasterDataTable.BattleLandform attackPanel,
			BE.Unit[] beAttackNeighborUnits,
			BE.Unit beDefenseUnit,
			BE.MagicBullet beDefenseMagicBullet,
			MasterDataTable.BattleLandform defensePanel,
			BE.Unit[] beDefenseNeighborUnits)
		{
			// The second element swaps the sides with isAttack false, so the defender acts against
			// the attacker. In both elements the original attacker is evaluated with attackType 1
			// and the original defender with 2, because the swap and the flag flip cancel out.
			return Tuple.Create(
				CalcUnitParameter.BeforeDuelParameter.CreateSingle(beAttackUnit, beAttackMagicBullet, attackPanel, beAttackNeighborUnits, beDefenseUnit, beDefenseMagicBullet, defensePanel, beDefenseNeighborUnits, true),
				CalcUnitParameter.BeforeDuelParameter.CreateSingle(beDefenseUnit, beDefenseMagicBullet, defensePanel, beDefenseNeighborUnits, beAttackUnit, beAttackMagicBullet, attackPanel, beAttackNeighborUnits, false)
			);
		}
	}
}
