/*
 * Plays one force's turn as a Unity coroutine. Each pass takes the first unit that can still act,
 * moves it toward the nearest attack spot or the nearest enemy, attacks a random target in range,
 * and marks it done. initLocal must succeed first, because doAI relies on the target forces and
 * threatened panels it caches.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.LinqEx;


public class SimpleAI : AIBase
{
	private BE.ForceID[] targetForce;
	private HashSet<BE.Panel> dangerPanels;
	
	public SimpleAI() : base() {}
	
	/// <summary>
	/// This returns false until the base is initialized, so doExecute keeps polling. The first
	/// acting unit decides which forces count as enemies.
	/// </summary>
	private bool initLocal() {
		if(isInitialized == false) return false;
		BE.AIUnit ai_unit = env.aiActionUnits.value[0];
		targetForce = env.getTargetForce(ai_unit.unitPosition.unit);
		dangerPanels = BattleFuncs.createDangerPanels(targetForce);
		return true;
	}
	
	protected override IEnumerator doExecute() {
		// The loop runs forever: initialize, play the turn, then wait for isCompleted to clear, so
		// each turn starts with fresh target and danger data.
		for(;;) {
			while(initLocal() == false) yield return null;
			var e = doAI();
			while(e.MoveNext()) yield return e.Current;
			while(isCompleted) yield return null;
		}
	}
	
	//適当なユニットを選ぶ
	private BE.AIUnit selectUnit() {
		if(env.aiActionUnits.value.Count == 0) return null;	//もう行動できるユニットがいない
		return env.aiActionUnits.value[0];
	}
	
	private List<BE.AIUnit> getTargetUnits(BE.ForceID[] forceIds) {
		List<BE.AIUnit> ret = new List<BE.AIUnit>();
		foreach( BE.AIUnit aiu in env.aiUnitPositions.value ) {
			if( Array.IndexOf(forceIds, env.getForceID(aiu.unitPosition.unit)) != -1 ) {
				ret.Add(aiu);
			}
		}
		return ret;
	}
	
	//行動選択ルーチン
	private IEnumerator doAI() {
		while(isCompleted == false) {
			BE.AIUnit cur_unit      = selectUnit();
			BE.UnitPosition cur_up  = cur_unit.unitPosition;
			List<BE.AIUnit> targets = getTargetUnits(targetForce);
			
			List<BE.Panel> all_panels             = BattleFuncs.createMovePanels       ( cur_unit.row, cur_unit.column, cur_up.unit.parameter.Move, cur_up.unit,              true       );
			List<BE.Panel> move_completed_panels  = BattleFuncs.moveCompletePanels     ( all_panels,                                                cur_up.unit,              true       );
			List<BE.Panel> can_attack_panels      = BattleFuncs.targetAttackPanels     ( move_completed_panels,                                     cur_up.unit, targetForce, true       );
			
			//色々考慮して最終的に移動するパネルを決める
			int      near_distance = 1000000000;
			BE.Panel move_panel    = all_panels[0];
			// A panel the unit can attack from is preferred, choosing the one nearest its current
			// position. Otherwise the unit takes the stoppable panel nearest to any target, so a
			// panel 3 from one enemy beats a panel 4 from another. Ties keep the first panel
			// found.
			if(can_attack_panels.Count > 0) {
				foreach(BE.Panel p in can_attack_panels) {
					int distance = BE.fieldDistance(p, cur_up);
					if(distance < near_distance) {
						move_panel        = p;
						near_distance = distance;
					}
				}
			} else {
				foreach(BE.Panel p in move_completed_panels) {
					foreach(BE.AIUnit target_unit in targets) {
						int distance = BE.fieldDistance(p, target_unit);
						if(distance < near_distance) {
							move_panel        = p;
							near_distance = distance;
						}
					}
				}
			}
			
			//攻撃対象となるユニットをランダムに決める
			List<BE.UnitPosition> targetUP = BattleFuncs.getTargets(move_panel.row, move_panel.column, cur_up.unit.attackRange, targetForce, true);
			BE.UnitPosition target         = null;
			// Integer Random.Range excludes its maximum, so any index from 0 to Count-1 can be
			// chosen.
			if(targetUP.Count > 0) target = targetUP[UnityEngine.Random.Range(0, targetUP.Count)];
		
			//攻撃可能なユニットがいれば、決まった敵に対する結果を決める
			if(target != null) {
				//Setting
				BE.Panel fieldA = env.getFieldPanel(move_panel.row, move_panel.column);
				BE.Panel fieldB = env.getFieldPanel(target);
				AttackStatus[] as_array = BattleFuncs.getAttackStatusArray(
						cur_up.unit, fieldA, 
						((IEnumerable<BE.UnitPosition>)BattleFuncs.getFourForceUnits(fieldA.row, fieldA.column, new BE.ForceID[]{env.getForceID(cur_up.unit)}, true)).Select(x => x.unit).ToArray(),
						target.unit, fieldB, 
						((IEnumerable<BE.UnitPosition>)BattleFuncs.getFourForceUnits(fieldB.row, fieldB.column, new BE.ForceID[]{env.getForceID(target.unit)}, true)).Select(x => x.unit).ToArray(),
						true, false
				);
				//Determine
				if(as_array.Length > 0) {	//attack unitの持つ武装の中から、使用する武装が決められていない場合は2つ以上の選択肢が存在する可能性がある
					// One attack status entry is picked at random, and the duel result is stored
					// on the acting unit.
					cur_unit.duelResult = BattleFuncs.calcDuel(
							as_array[UnityEngine.Random.Range(0, as_array.Length)],  cur_up.unit, cur_unit.hp, fieldA,
							target.unit, env.getAIUnit(target.unit).hp, fieldB,
							true
					);
				}
			} else if(dangerPanels.Contains(move_panel)) {
				// When the unit is not attacking but ends on a threatened panel, the route is
				// scanned backward from its last entry. The first panel that is both unthreatened
				// and stoppable becomes the destination; if none qualifies, the threatened panel
				// is kept.
				List<BE.Panel> path = BattleFuncs.createRoot(cur_up.unit, env.getFieldPanel(cur_unit.row, cur_unit.column), move_panel, all_panels, move_completed_panels);
				int number = path.Count - 1;
				while(number >= 0) {
					if(dangerPanels.Contains(path[number]) == false && move_completed_panels.Contains(path[number])) {
						move_panel = path[number];
						break;
					}
					number -=1;
				}
			}
			cur_unit.row    = move_panel.row;
			cur_unit.column = move_panel.column;
			
			completeAIUnit(cur_unit);
			yield return null;
		}
	}
}
