using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace GameCore
{
	/// <summary>
	/// The battle's rules: how often a unit strikes, the ways it can attack a unit in range, the
	/// counter, and the duel itself; where a unit can move and attack on the field of the battle
	/// set in environment.
	/// </summary>
	public static class BattleFuncs
	{
		/// <summary>A critical hit deals this many times the damage.</summary>
		private const int CRITICAL_RATE = 3;

		/// <summary>The battle the field rules work on.</summary>
		public static readonly Environment environment = new Environment();

		public class Environment
		{
			private BL core;

			public void Reset(BL core)
			{
				this.core = core;
			}

			public BL Get()
			{
				return core;
			}
		}

		/// <summary>Strikes a duel: the highest "attack_count" of the unit's skill effects, else one.</summary>
		public static int attackCount(BL.Unit unit)
		{
			return Math.Max(1, unit.skillEffects.Select(x => x.effect.GetInt("attack_count")).DefaultIfEmpty(1).Max());
		}

		/// <summary>The attacker strikes once more when it is faster than the defender.</summary>
		public static bool canOneMore(CalcUnitParameter.BeforeDuelUnitParameter attack, CalcUnitParameter.BeforeDuelUnitParameter defense)
		{
			return attack.AttackSpeed > defense.AttackSpeed;
		}

		/// <summary>Panels apart, across and along.</summary>
		public static int distance(BL.Panel a, BL.Panel b)
		{
			return Math.Abs(a.row - b.row) + Math.Abs(a.column - b.column);
		}

		/// <summary>
		/// The ways the attacker can attack the defender from its panel: its weapon when the
		/// distance is within the weapon's range, then each magic bullet within its range. isAttack
		/// tells the acting side's status from the responding side's (the counter);
		/// isColosseum is passed on by the callers and changes no rule.
		/// </summary>
		public static AttackStatus[] getAttackStatusArray(BL.Unit attack, BL.Panel attackPanel, BL.Unit[] attackNeighbors, BL.Unit defense, BL.Panel defensePanel, BL.Unit[] defenseNeighbors, bool isAttack = true, bool isColosseum = false)
		{
			var d = distance(attackPanel, defensePanel);
			var gear = attack.weapon.gear;
			var statuses = new List<AttackStatus>();
			if (gear.min_range <= d && d <= gear.max_range)
			{
				statuses.Add(new AttackStatus { isMagic = gear.attack_type == MasterDataTable.GearAttackType.magic });
			}
			statuses.AddRange(attack.magicBullets.Where(x => x.minRange <= d && d <= x.maxRange).Select(x => new AttackStatus { magicBullet = x, isMagic = true }));
			foreach (var s in statuses)
			{
				s.duelParameter = CalcUnitParameter.BeforeDuelParameter.CreateSingle(attack, s.magicBullet, attackPanel.landform, attackNeighbors, defense, null, defensePanel.landform, defenseNeighbors, isAttack);
			}
			return statuses.ToArray();
		}

		/// <summary>The defender's first way to strike back at the attacker, or null when it has none in range.</summary>
		public static AttackStatus getCounterAttack(BL.Unit attack, BL.Panel attackPanel, BL.Unit[] attackNeighbors, BL.Unit defense, BL.Panel defensePanel, BL.Unit[] defenseNeighbors, bool isAttack = false, bool isColosseum = false)
		{
			return getAttackStatusArray(defense, defensePanel, defenseNeighbors, attack, attackPanel, attackNeighbors, isAttack, isColosseum).FirstOrDefault();
		}

		/// <summary>The defender's counter against the attacker, each where it stands, with the units beside them.</summary>
		public static AttackStatus getCounterAttack(BL.UnitPosition attack, BL.UnitPosition defense)
		{
			var env = environment.Get();
			return getCounterAttack(attack.unit, env.getFieldPanel(attack.row, attack.column), getNeighbors(attack, false).Select(x => x.unit).ToArray(), defense.unit, env.getFieldPanel(defense.row, defense.column), getNeighbors(defense, false).Select(x => x.unit).ToArray());
		}

		/// <summary>
		/// The panels the unit can reach from row, column with its move: entering a panel takes its
		/// landform's move cost, and the blocking panels (null for those of the other sides' living
		/// units) cannot be entered. The start is among them.
		/// </summary>
		public static List<BL.Panel> createMovePanels(int row, int column, int move, BL.Unit unit, IEnumerable<BL.Panel> blockPanels)
		{
			var env = environment.Get();
			var blocks = new HashSet<BL.Panel>(blockPanels ?? env.unitPositions.value.Where(x => x.unit.hp > 0 && env.getForceID(x.unit) != env.getForceID(unit)).Select(x => env.getFieldPanel(x.row, x.column)));
			var costs = new Dictionary<BL.Panel, int> { { env.getFieldPanel(row, column), 0 } };
			var open = new Queue<BL.Panel>(costs.Keys);
			while (open.Count > 0)
			{
				var panel = open.Dequeue();
				foreach (var next in env.panels.Cast<BL.Panel>().Where(x => distance(x, panel) == 1 && !blocks.Contains(x)))
				{
					var cost = costs[panel] + next.landform.move_cost;
					if (cost <= move && (!costs.ContainsKey(next) || cost < costs[next]))
					{
						costs[next] = cost;
						open.Enqueue(next);
					}
				}
			}
			return costs.Keys.ToList();
		}

		/// <summary>The panels the unit can stop on: those no other living unit stands on.</summary>
		public static List<BL.Panel> moveCompletePanels(List<BL.Panel> panels, BL.Unit unit)
		{
			var env = environment.Get();
			return panels.Except(env.unitPositions.value.Where(x => x.unit != unit && x.unit.hp > 0).Select(x => env.getFieldPanel(x.row, x.column))).ToList();
		}

		/// <summary>
		/// The living units of the unit's side on the four panels beside it; isAI takes the places
		/// the AI sees them at, else those on the field.
		/// </summary>
		public static List<BL.UnitPosition> getNeighbors(BL.UnitPosition unitPosition, bool isAI)
		{
			var env = environment.Get();
			Func<BL.UnitPosition, BL.Panel> at = x => isAI ? env.getFieldPanel(env.getAIUnit(x.unit)) : env.getFieldPanel(x.row, x.column);
			return env.unitPositions.value.Where(x => x != unitPosition && x.unit.hp > 0 && env.getForceID(x.unit) == env.getForceID(unitPosition.unit) && distance(at(x), at(unitPosition)) == 1).ToList();
		}

		/// <summary>The panels the unit can attack after a move, with its weapon or a magic bullet.</summary>
		public static HashSet<BL.Panel> attackPanels(BL.UnitPosition unitPosition)
		{
			var env = environment.Get();
			var unit = unitPosition.unit;
			var from = moveCompletePanels(createMovePanels(unitPosition.row, unitPosition.column, unit.parameter.Move, unit, null), unit);
			var ranges = unit.magicBullets.Select(x => new[] { x.minRange, x.maxRange }).Concat(new[] { new[] { unit.weapon.gear.min_range, unit.weapon.gear.max_range } }).ToArray();
			return new HashSet<BL.Panel>(env.panels.Cast<BL.Panel>().Where(p => from.Any(f => ranges.Any(r => r[0] <= distance(f, p) && distance(f, p) <= r[1]))));
		}

		/// <summary>
		/// The duel: the attacker strikes first, then the counter, in turn, each side as often as
		/// its attack count, until one side falls. A strike hits when a roll of 0 to 99 is under the
		/// displayed hit, and a hit is critical when a second roll is under the displayed critical;
		/// it deals the displayed attack (none below zero), three times on a critical. With no
		/// attack status the attacker cannot strike and the duel has no turns.
		/// </summary>
		public static DuelResult calcDuel(AttackStatus attackStatus, BL.Unit attack, int attackHp, BL.Panel attackPanel, BL.Unit defense, int defenseHp, BL.Panel defensePanel, bool isColosseum)
		{
			var result = new DuelResult
			{
				attack = attack,
				defense = defense,
				isPlayerAttack = attack.isPlayerControl,
				isColosseum = isColosseum,
				distance = distance(attackPanel, defensePanel),
				attackAttackStatus = attackStatus,
			};
			var turns = new List<BL.DuelTurn>();
			if (attackStatus != null)
			{
				var counter = getCounterAttack(attack, attackPanel, new BL.Unit[0], defense, defensePanel, new BL.Unit[0], false, isColosseum);
				result.defenseAttackStatus = counter;
				var hp = new[] { attackHp, defenseHp };
				var statuses = new[] { attackStatus, counter };
				var left = new[] { attackStatus.attackCount, counter == null ? 0 : counter.attackCount };
				for (var side = 0; hp[0] > 0 && hp[1] > 0 && left[0] + left[1] > 0; side = 1 - side)
				{
					if (left[side] == 0)
					{
						continue;
					}
					left[side]--;
					var t = strike(statuses[side]);
					t.isAtackker = side == 0;
					hp[1 - side] = Math.Max(0, hp[1 - side] - t.damage);
					t.attackerRestHp = hp[0];
					t.defenderRestHp = hp[1];
					turns.Add(t);
				}
				result.attackDamage = turns.Where(x => x.isAtackker).Sum(x => x.damage);
				result.defenseDamage = turns.Where(x => !x.isAtackker).Sum(x => x.damage);
				result.isDieAttack = hp[0] == 0;
				result.isDieDefense = hp[1] == 0;
			}
			result.turns = turns.ToArray();
			return result;
		}

		/// <summary>One strike: the hit and critical rolls against the displayed rates, and its damage.</summary>
		private static BL.DuelTurn strike(AttackStatus status)
		{
			var p = status.duelParameter;
			var hitRoll = UnityEngine.Random.Range(0, 100);
			var criticalRoll = UnityEngine.Random.Range(0, 100);
			var t = new BL.DuelTurn
			{
				isHit = hitRoll < p.DisplayHit,
				invokeDuelSkills = new BL.Skill[0],
				invokeDefenderDuelSkills = new BL.Skill[0],
			};
			t.isCritical = t.isHit && criticalRoll < p.DisplayCritical;
			t.damage = t.isHit ? Math.Max(0, status.attack) * (t.isCritical ? CRITICAL_RATE : 1) : 0;
			t.dispDamage = t.damage;
			return t;
		}
	}
}
