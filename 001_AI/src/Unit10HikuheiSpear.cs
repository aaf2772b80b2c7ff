/*
 * Sets up a flying, spear-armed duel unit. Initialize fills a fresh timing table and reach, names
 * the critical path, loads a missile prefab only when the unit's range exceeds 1, loads the
 * vehicle prefab, and then runs the base initialization. Each nested coroutine is pumped with
 * MoveNext and its yields are passed up, so the loads finish in that order inside one coroutine.
 * The overrides send the approach through flyToAttack and the sub-effect through the missile
 * weapon effect.
 */
using System.Collections;
using UnityEngine;

public class Unit10HikuheiSpear : NGDuelUnit
{
	public override IEnumerator Initialize(unitInfomation ui)
	{
		fillDuleTime();
		mCriticalPathName = "path_after_attack_mine_fly";

		// A range of 1 or less skips the missile load, while a range of 2 loads the missile before
		// the vehicle.
		if (ui.range > 1)
		{
			IEnumerator missile = loadMissilePrefab("ef326_spear_bullet");
			while (missile.MoveNext())
			{
				yield return missile.Current;
			}
		}

		IEnumerator vehicle = loadVehichle(ui.bu.unit);
		while (vehicle.MoveNext())
		{
			yield return vehicle.Current;
		}

		// Base setup runs last, once mDuelTime, mMyReach and the prefabs are already in place.
		IEnumerator init = base.Initialize(ui);
		while (init.MoveNext())
		{
			yield return init.Current;
		}
	}

	IEnumerator loadVehichle(MasterDataTable.UnitUnit unit)
	{
		// Yielding the started coroutine makes the caller wait until loadVehiclePrefab completes.
		yield return StartCoroutine(loadVehiclePrefab(unit));
	}
		
	protected override float moveToAttack (GameObject target)
	{
		return flyToAttack(target);
	}
	
	protected override IEnumerator attackSubEffect(float wait = 0) {
		yield return StartCoroutine(missileWeaponAttackSubEffect(wait));
	}
		
	private IEnumerator loadMissilePrefab(string missileName) 
	{
		yield return StartCoroutine(loadMissileWeaponPrefab(missileName));
	}


	void fillDuleTime()
	{
		// A new DuelTime replaces any earlier table, so fields not assigned below keep whatever
		// the DuelTime constructor gives them.
		mDuelTime = new DuelTime();
		mMyReach = 1.0f;
		mDuelTime.runSpeed = 9.0f;
		mDuelTime.runEaseType = "easeInQuad";
		mDuelTime.attackBeginOffsetTime = 0.2f;
		mDuelTime.waitTimeOfMoveOrigPos = 1.5f;
		

		mDuelTime.bsDuration = 0.9f;
		
		// 攻撃1
		mDuelTime.attack1ForwardDistance = 0.5f;
		mDuelTime.attack1ForwardSpeed = 5f;
		mDuelTime.attack1ForwardEaseType = "easeOutQuad";
		mDuelTime.attack1ForwardKnockBack = 0.5f;

		
		// The attack 1 forward move spans 0.2 to 0.8, a 0.6 window, against 0.3 to 1.0 for attack
		// 2.
		mDuelTime.attack1MoveStartTime = 0.2f;
		mDuelTime.attack1MoveEndTime = 0.8f;
		
		// 攻撃2
		mDuelTime.attack2ForwardDistance = 0.5f;
		mDuelTime.attack2ForwardSpeed = 5f;
		mDuelTime.attack2ForwardEaseType = "easeOutQuad";
		mDuelTime.attack2ForwardKnockBack = 0.5f;

		mDuelTime.attack2MoveStartTime = 0.3f;
		mDuelTime.attack2MoveEndTime = 1.0f;
		
		// 攻撃S
		mDuelTime.attackSForwardDistance = 1;
		mDuelTime.attackSForwardSpeed = 6;
		mDuelTime.attackSForwardEaseType = "linear";
		mDuelTime.attackSForwardKnockBack = 1.0f;
		
		mDuelTime.attackSMoveStartTime = 0.3f;
		mDuelTime.attackSMoveEndTime = 0.7f;

		// 攻撃間の硬直時間(攻撃が２回以上ある時に使用）
		mDuelTime.attackWaitTime1 = 0.3f;
		mDuelTime.attackWaitTime2 = 0.9f;		

		// カットイン攻撃の時
		mDuelTime.criticalCutinWaitTime = 1.5f;
		mDuelTime.attackWaitTimeCritical = 1.5f;

		// 固有スキル攻撃の吹っ飛ばし時間
		mDuelTime.koyuSkillWaitTime = 10.0f;

		// 推奨の時の攻撃時間
		mDuelTime.suiseiAttackSWaitTime = 0.866f;
		mDuelTime.suiseiFirstAttackWaitTime = 0.3f;
		mDuelTime.suiseiAttack1WaitTime = 4.2f;

		// 固有スキル内で呼ぶ攻撃の時
		mDuelTime.skillAttackSWaitTime = 0.866f;
		mDuelTime.skillFirstAttackWaitTime = 0.3f;
		mDuelTime.skillAttack1WaitTime = 0.9f;

	}

}
