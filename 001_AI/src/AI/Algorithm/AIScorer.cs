using System;
using System.Collections.Generic;
using System.Linq;
using GameCore;

namespace AI.Algorithm
{
	/// <summary>
	/// Scores what a unit can do by its AI pattern: the move to each panel it can stop on (the
	/// pattern's Move over MoveVars) and each attack from there on a living defender in range (its
	/// Attack over AttackVers). The attackers are the unit's side.
	/// </summary>
	public class AIScorer
	{
		private readonly BL.AIUnit unit;
		private readonly List<BL.AIUnit> attackers;
		private readonly List<BL.AIUnit> defenders;
		private readonly BL env;

		public AIScorer(BL.AIUnit unit, List<BL.AIUnit> attackers, List<BL.AIUnit> defenders, BL env)
		{
			this.unit = unit;
			this.attackers = attackers;
			this.defenders = defenders;
			this.env = env;
		}

		/// <summary>
		/// On the panel: distance to the nearest living defender, danger (the living defenders that
		/// can attack it next turn), ally (the unit's living side beside it), the landform's avoid,
		/// defense and heal, and the unit's hp.
		/// </summary>
		public Dictionary<string, float> MoveVars(BL.Panel panel)
		{
			var living = defenders.Where(x => x.hp > 0).ToList();
			return new Dictionary<string, float>
			{
				{ "distance", living.Select(x => BattleFuncs.distance(panel, env.getFieldPanel(x))).DefaultIfEmpty(0).Min() },
				{ "danger", living.Count(x => env.getDangerAria(x.unitPosition.unit).Contains(panel)) },
				{ "ally", attackers.Count(x => x != unit && x.hp > 0 && BattleFuncs.distance(panel, env.getFieldPanel(x)) == 1) },
				{ "avoid", panel.landform.evasion_incr },
				{ "defense", panel.landform.physical_defense_incr },
				{ "heal", panel.landform.hp_healing_ratio },
				{ "hp", unit.hp },
			};
		}

		/// <summary>
		/// MoveVars of the panel, and of the attack on the target: damage (all its strikes, at most
		/// the target's hp), hit and critical (0 to 100), target_hp, kill (1 when the damage takes
		/// all of it), and the counter's counter_damage (at most the unit's hp) and counter_hit.
		/// </summary>
		public Dictionary<string, float> AttackVers(BL.AIUnit target, AttackStatus attack, AttackStatus counter, BL.Panel panel)
		{
			var vars = MoveVars(panel);
			var damage = Math.Min(target.hp, Math.Max(0, attack.attack) * attack.attackCount);
			vars["damage"] = damage;
			vars["hit"] = NC.Clamp(0, 100, attack.duelParameter.DisplayHit);
			vars["critical"] = NC.Clamp(0, 100, attack.duelParameter.DisplayCritical);
			vars["target_hp"] = target.hp;
			vars["kill"] = damage >= target.hp ? 1 : 0;
			vars["counter_damage"] = counter == null ? 0 : Math.Min(unit.hp, Math.Max(0, counter.attack) * counter.attackCount);
			vars["counter_hit"] = counter == null ? 0 : NC.Clamp(0, 100, counter.duelParameter.DisplayHit);
			return vars;
		}

		/// <summary>
		/// Every action of the unit: the move to each panel it can stop on, then each attack from
		/// there on each living defender, with the defender's counter to the unit on that panel.
		/// </summary>
		public IEnumerable<AIAction> GetActions()
		{
			var u = unit.unitPosition.unit;
			var move = u.aiPattern.Move(u.playerUnit);
			var attackScore = u.aiPattern.Attack(u.playerUnit);
			var neighbors = BattleFuncs.getNeighbors(unit.unitPosition, false).Select(x => x.unit).ToArray();
			foreach (var panel in BattleFuncs.moveCompletePanels(BattleFuncs.createMovePanels(unit.row, unit.column, u.parameter.Move, u, null), u))
			{
				var vars = MoveVars(panel);
				yield return new AIAction(move.Eval(vars), panel, null, null, null, vars);
				foreach (var target in defenders.Where(x => x.hp > 0))
				{
					var targetPanel = env.getFieldPanel(target);
					var targetNeighbors = BattleFuncs.getNeighbors(target.unitPosition, false).Select(x => x.unit).ToArray();
					var counter = BattleFuncs.getCounterAttack(u, panel, neighbors, target.unitPosition.unit, targetPanel, targetNeighbors);
					foreach (var attack in BattleFuncs.getAttackStatusArray(u, panel, neighbors, target.unitPosition.unit, targetPanel, targetNeighbors))
					{
						var attackVars = AttackVers(target, attack, counter, panel);
						yield return new AIAction(attackScore.Eval(attackVars), panel, target, attack, counter, attackVars);
					}
				}
			}
		}

		/// <summary>The unit's best action: the highest score, the first of equal ones.</summary>
		public AIAction GetOptimizedAction()
		{
			return GetActions().OrderByDescending(x => x.Score).First();
		}
	}
}
