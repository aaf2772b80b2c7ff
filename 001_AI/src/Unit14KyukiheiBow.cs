/*
 * Defines two mounted bow units. Each Initialize fills the timing table, loads the vehicle prefab,
 * then the arrow prefab, and then runs the base initialization, passing nested yields up so each
 * load completes before the next begins. Unit14KyukiheiBow chooses its arrow prefab by weapon gear
 * id, while Unit14KyukiheiBowgun always loads the standard bow bullet. Both send the attack
 * sub-effect through arrowAttackSubEffect and share one timing table with reach 9.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//14.弓騎兵
public class Unit14KyukiheiBow : NGDuelUnit {
	
	public override IEnumerator Initialize(unitInfomation ui) {
		mMyReach = 9.0f;
		fillDuleTime();

		// The vehicle loads before the arrow, so a vehicle load that never finishes also holds
		// back the arrow load and base setup.
		IEnumerator vehicle = loadVehichle(ui.bu.unit);
		while (vehicle.MoveNext())
		{
			yield return vehicle.Current;
		}
		
		// Only gear id 41001 loads the alternate prefab, and any other id loads the standard bow
		// bullet.
		if (ui.bu.weapon.gearId != 41001)
		{
			IEnumerator arrow = loadArrowPrefab("ef324_bow_bullet");
			while (arrow.MoveNext())
			{
				yield return arrow.Current;
			}
		}
		else
		{
			IEnumerator arrow = loadArrowPrefab("ef327_toku_pachinko");
			while (arrow.MoveNext())
			{
				yield return arrow.Current;
			}
		}

		// Base setup comes last, once the timing table, vehicle and arrow are all loaded.
		IEnumerator init = base.Initialize(ui);
		while (init.MoveNext())
		{
			yield return init.Current;
		}
	}
	
	IEnumerator loadArrowPrefab(string arrowName) 
	{
		// The Coroutine yielded here is forwarded by the caller's MoveNext loop, which makes the
		// outer coroutine wait for the load.
		yield return StartCoroutine(loadMissileWeaponPrefab(arrowName));
	}
	
	protected override IEnumerator attackSubEffect(float wait = 0)
	{
		yield return StartCoroutine(arrowAttackSubEffect(wait));
	}
	
	IEnumerator loadVehichle(MasterDataTable.UnitUnit unit)
	{
		// Loads the vehicle for the unit row passed in from ui.bu.unit and waits for it to finish.
		yield return StartCoroutine(loadVehiclePrefab(unit));
	}
	
	void fillDuleTime()
	{
		mDuelTime = new DuelTime();
		mMyReach = 9.0f;
		mDuelTime.runSpeed = 2f;
		mDuelTime.runEaseType = "easeInQuad";
		// The value is 0.3 here and in the Bowgun class, unlike the 0.0 used by Unit12YumiheiBow.
		mDuelTime.attackBeginOffsetTime = 0.3f;
		
		// 攻撃1
		mDuelTime.attack1ForwardDistance = 1.0f;
		mDuelTime.attack1ForwardSpeed = 2f;
		mDuelTime.attack1ForwardEaseType = "linear";
		mDuelTime.attack1ForwardKnockBack = 1f;
		
		mDuelTime.attack1MoveStartTime = 0.3f;
		mDuelTime.attack1MoveEndTime = 1.3f;
		
		// 攻撃2
		mDuelTime.attack2ForwardDistance = 1.5f;
		mDuelTime.attack2ForwardSpeed = 2f;
		mDuelTime.attack2ForwardEaseType = "linear";
		mDuelTime.attack2ForwardKnockBack = 1f;
		
		mDuelTime.attack2MoveStartTime = 0.3f;
		mDuelTime.attack2MoveEndTime = 1.3f;
		
		// 攻撃S
		mDuelTime.attackSForwardDistance = 2f;
		mDuelTime.attackSForwardSpeed = 2f;
		mDuelTime.attackSForwardEaseType = "easeOutQuad";
		mDuelTime.attackSForwardKnockBack = 1f;
		
		mDuelTime.attackSMoveStartTime = 0.3f;
		// Attack S moves over the same 0.3 to 1.3 window as attacks 1 and 2 but covers 2.0, double
		// attack 1's 1.0.
		mDuelTime.attackSMoveEndTime = 1.3f;
		
		// 攻撃間の硬直時間(攻撃が２回以上ある時に使用）
		mDuelTime.attackWaitTime1 = 0.3f;
		mDuelTime.attackWaitTime2 = 3.0f;
		
		// カットイン攻撃の時
		mDuelTime.criticalCutinWaitTime = 1.5f;
		mDuelTime.attackWaitTimeCritical = 4.0f;
		
		// 固有スキル攻撃の吹っ飛ばし時間
		mDuelTime.koyuSkillWaitTime = 10f;
		
		// 推奨の時の攻撃時間
		mDuelTime.suiseiAttackSWaitTime = 0.866f;
		mDuelTime.suiseiFirstAttackWaitTime = 0.3f;
		mDuelTime.suiseiAttack1WaitTime = 4.0f;
		
		// 固有スキル内で呼ぶ攻撃の時
		mDuelTime.skillAttackSWaitTime = 0.866f;
		mDuelTime.skillFirstAttackWaitTime = 0.3f;
		mDuelTime.skillAttack1WaitTime = 4.0f;

	}
}

//14.弓騎兵
public class Unit14KyukiheiBowgun : NGDuelUnit {
	
	public override IEnumerator Initialize(unitInfomation ui) {
		
		// Unlike Unit14KyukiheiBow, mMyReach is set only inside fillDuleTime, to the same value of
		// 9.
		fillDuleTime();
		
		IEnumerator vehicle = loadVehichle(ui.bu.unit);
		while (vehicle.MoveNext())
		{
			yield return vehicle.Current;
		}

		// Every weapon gets the standard bow bullet here, since there is no gear id branch.
		IEnumerator arrow = loadArrowPrefab("ef324_bow_bullet");
		while (arrow.MoveNext())
		{
			yield return arrow.Current;
		}

		IEnumerator init = base.Initialize(ui);
		while (init.MoveNext())
		{
			yield return init.Current;
		}
	}
	
	IEnumerator loadArrowPrefab(string arrowName) 
	{
		yield return StartCoroutine(loadMissileWeaponPrefab(arrowName));
	}
	
	/// <summary>
	/// Waits for arrowAttackSubEffect to finish before this coroutine ends.
	/// </summary>
	protected override IEnumerator attackSubEffect(float wait = 0)
	{
		yield return StartCoroutine(arrowAttackSubEffect(wait));
	}
	
	IEnumerator loadVehichle(MasterDataTable.UnitUnit unit)
	{
		yield return StartCoroutine(loadVehiclePrefab(unit));
	}
	
	void fillDuleTime()
	{
		mDuelTime = new DuelTime();
		mMyReach = 9.0f;
		mDuelTime.runSpeed = 2f;
		mDuelTime.runEaseType = "easeInQuad";
		mDuelTime.attackBeginOffsetTime = 0.3f;
		
		// 攻撃1
		mDuelTime.attack1ForwardDistance = 1.0f;
		mDuelTime.attack1ForwardSpeed = 2f;
		mDuelTime.attack1ForwardEaseType = "linear";
		mDuelTime.attack1ForwardKnockBack = 1f;
		
		mDuelTime.attack1MoveStartTime = 0.3f;
		mDuelTime.attack1MoveEndTime = 1.3f;
		
		// 攻撃2
		mDuelTime.attack2ForwardDistance = 1.5f;
		mDuelTime.attack2ForwardSpeed = 2f;
		mDuelTime.attack2ForwardEaseType = "linear";
		mDuelTime.attack2ForwardKnockBack = 1f;
		
		mDuelTime.attack2MoveStartTime = 0.3f;
		mDuelTime.attack2MoveEndTime = 1.3f;
		
		// 攻撃S
		mDuelTime.attackSForwardDistance = 2f;
		mDuelTime.attackSForwardSpeed = 2f;
		mDuelTime.attackSForwardEaseType = "easeOutQuad";
		mDuelTime.attackSForwardKnockBack = 1f;
		
		mDuelTime.attackSMoveStartTime = 0.3f;
		mDuelTime.attackSMoveEndTime = 1.3f;
		
		// 攻撃間の硬直時間(攻撃が２回以上ある時に使用）
		mDuelTime.attackWaitTime1 = 0.3f;
		mDuelTime.attackWaitTime2 = 3.0f;
		
		// カットイン攻撃の時
		mDuelTime.criticalCutinWaitTime = 1.5f;
		mDuelTime.attackWaitTimeCritical = 4.0f;
		
		// 固有スキル攻撃の吹っ飛ばし時間
		mDuelTime.koyuSkillWaitTime = 10f;
		
		// 推奨の時の攻撃時間
		mDuelTime.suiseiAttackSWaitTime = 0.866f;
		mDuelTime.suiseiFirstAttackWaitTime = 0.3f;
		mDuelTime.suiseiAttack1WaitTime = 4.0f;
		
		// 固有スキル内で呼ぶ攻撃の時
		mDuelTime.skillAttackSWaitTime = 0.866f;
		mDuelTime.skillFirstAttackWaitTime = 0.3f;
		mDuelTime.skillAttack1WaitTime = 4.0f;

	}

}
