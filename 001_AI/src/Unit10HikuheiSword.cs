/*
 * Sets up a flying, sword-armed duel unit with no projectile. Initialize fills the timing table,
 * names the critical path, loads the vehicle prefab and then runs the base initialization,
 * forwarding each nested coroutine's yields so each step ends before the next begins. Approach
 * movement goes through flyToAttack.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Unit10HikuheiSword : NGDuelUnit
{
	public override IEnumerator Initialize(unitInfomation ui) {
		
		// Filling the timing table first means it is already set when base.Initialize runs further
		// down.
		fillDuleTime();
		mCriticalPathName = "path_after_attack_mine_fly";

		IEnumerator vehicle = loadVehichle(ui.bu.unit);
		while (vehicle.MoveNext())
		{
			yield return vehicle.Current;
		}

		IEnumerator init = base.Initialize(ui);
		while (init.MoveNext())
		{
			yield return init.Current;
		}
	}
	
	IEnumerator loadVehichle(MasterDataTable.UnitUnit unit)
	{
		// The caller's MoveNext loop passes this Coroutine up, so the outer coroutine waits for
		// loadVehiclePrefab to end.
		yield return StartCoroutine(loadVehiclePrefab(unit));
	}
	
	protected override float moveToAttack (GameObject target)
	{
		return flyToAttack(target);
	}

	void fillDuleTime()
	{
		mDuelTime = new DuelTime();
		mMyReach = 1.0f;
		mDuelTime.runSpeed = 9.0f;
		mDuelTime.runEaseType = "easeInQuad";
		mDuelTime.attackBeginOffsetTime = 0.2f;
		mDuelTime.waitTimeOfMoveOrigPos = 1.5f;
		
		
		mDuelTime.bsDuration = 0.7f;
		
		// 攻撃1
		mDuelTime.attack1ForwardDistance = 1f;
		mDuelTime.attack1ForwardSpeed = 5f;
		mDuelTime.attack1ForwardEaseType = "easeOutQuad";
		mDuelTime.attack1ForwardKnockBack = 0.75f;
		
		// Attacks 1 and 2 both start moving at 0 and stop at 0.4, a 0.4 window, against 0.3 to 0.7
		// for attack S.
		mDuelTime.attack1MoveStartTime = 0f;
		mDuelTime.attack1MoveEndTime = 0.4f;
		
		// 攻撃2
		mDuelTime.attack2ForwardDistance = 1f;
		mDuelTime.attack2ForwardSpeed = 5f;
		mDuelTime.attack2ForwardEaseType = "easeOutQuad";
		mDuelTime.attack2ForwardKnockBack = 0.75f;
		
		mDuelTime.attack2MoveStartTime = 0f;
		mDuelTime.attack2MoveEndTime = 0.4f;
		
		// 攻撃S
		mDuelTime.attackSForwardDistance = 0.5f;
		mDuelTime.attackSForwardSpeed = 6f;
		mDuelTime.attackSForwardEaseType = "linear";
		mDuelTime.attackSForwardKnockBack = 0.5f;
		
		mDuelTime.attackSMoveStartTime = 0.3f;
		mDuelTime.attackSMoveEndTime = 0.7f;
		
		// 攻撃間の硬直時間(攻撃が２回以上ある時に使用）
		mDuelTime.attackWaitTime1 = 0.3f;
		mDuelTime.attackWaitTime2 = 0.9f;		
		
		// カットイン攻撃の時
		mDuelTime.criticalCutinWaitTime = 1.5f;
		mDuelTime.attackWaitTimeCritical = 1.7f;
		
		// 固有スキル攻撃の吹っ飛ばし時間
		mDuelTime.koyuSkillWaitTime = 10.0f;
		
		// 推奨の時の攻撃時間
		mDuelTime.suiseiAttackSWaitTime = 0.866f;
		mDuelTime.suiseiFirstAttackWaitTime = 0.3f;
		mDuelTime.suiseiAttack1WaitTime = 3f;
		
		// 固有スキル内で呼ぶ攻撃の時
		mDuelTime.skillAttackSWaitTime = 0.866f;
		mDuelTime.skillFirstAttackWaitTime = 0.3f;
		mDuelTime.skillAttack1WaitTime = 1f;
	}

}
