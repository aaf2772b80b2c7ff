using UnityEngine;
using System.Collections;

/// <summary>
/// Flying axe unit with bsDuration 0.8, a stronger special knockback than its reach and different
/// timings.
/// </summary>
public class Unit10HikuheiAxe : NGDuelUnit {

	public override IEnumerator Initialize (unitInfomation ui)
	{
		fillDuleTime (); 

		// Uses the flying path, as the other fly units do.
		mCriticalPathName = "path_after_attack_mine_fly"; 

		// The axe projectile is loaded only for ranged units.
		if (ui.range > 1)
		{
			IEnumerator missile = loadMissilePrefab ("ef325_axe_bullet");
			while (missile.MoveNext ())
			{
				yield return missile.Current;
			}
		}
		IEnumerator vehicle = loadVehichle (ui.bu.unit);
		while (vehicle.MoveNext ())
		{
			yield return vehicle.Current;
		}

		IEnumerator init = base.Initialize (ui);
		while (init.MoveNext ())
		{
			yield return init.Current;
		}
	}

	IEnumerator loadVehichle (MasterDataTable.UnitUnit unit)
	{
		yield return StartCoroutine (loadVehiclePrefab (unit));
	}

	/// <summary>
	/// Movement toward the target is done by flying.
	/// </summary>
	protected override float moveToAttack (GameObject target)
	{
		return flyToAttack (target); 
	}

	/// <summary>
	/// The missile sub-effect uses the prefab loaded when the range is greater than 1.
	/// </summary>
	protected override IEnumerator attackSubEffect (float wait = 0f)
	{
		yield return StartCoroutine (missileWeaponAttackSubEffect (wait)); 
	} 

	IEnumerator loadMissilePrefab (string missileName)
	{
		yield return StartCoroutine (loadMissileWeaponPrefab (missileName)); 
	}

	void fillDuleTime ()
	{
		mDuelTime = new DuelTime (); 
		mMyReach = 1f; 
		mDuelTime.runSpeed = 9f; 
		mDuelTime.runEaseType = "easeInQuad"; 
		mDuelTime.attackBeginOffsetTime = 0.3f; 
		mDuelTime.waitTimeOfMoveOrigPos = 1.5f; 
		mDuelTime.bsDuration = 0.8f; 

		//通常攻撃
		mDuelTime.attack1ForwardDistance = 1f; 
		mDuelTime.attack1ForwardSpeed = 5f; 
		mDuelTime.attack1ForwardEaseType = "easeOutQuad"; 
		mDuelTime.attack1ForwardKnockBack = 0.75f; 
		mDuelTime.attack1MoveStartTime = 0f; 
		mDuelTime.attack1MoveEndTime = 0.4f; 

		//弓持ち攻撃
		mDuelTime.attack2ForwardDistance = 1f;
		mDuelTime.attack2ForwardSpeed = 5f; 
		mDuelTime.attack2ForwardEaseType = "easeOutQuad"; 
		mDuelTime.attack2ForwardKnockBack = 0.75f; 
		mDuelTime.attack2MoveStartTime = 0f; 
		mDuelTime.attack2MoveEndTime = 0.4f; 

		//とっくん
		mDuelTime.attackSForwardDistance = 1.5f; 
		mDuelTime.attackSForwardSpeed = 6f; 
		mDuelTime.attackSForwardEaseType = "linear"; 
		// Knockback of 2 is greater than the 1.5 forward distance, so the target is pushed further
		// than this unit moves.
		mDuelTime.attackSForwardKnockBack = 2f; 
		mDuelTime.attackSMoveStartTime = 0.3f; 
		mDuelTime.attackSMoveEndTime = 0.7f; 

		//攻撃
		mDuelTime.attackWaitTime1 = 0.3f; //１回目の攻撃
		mDuelTime.attackWaitTime2 = 0.9f; //２回目の攻撃

		//スキル発動
		mDuelTime.criticalCutinWaitTime = 1.5f;   
		mDuelTime.attackWaitTimeCritical = 1.5f; 

		//必殺
		mDuelTime.koyuSkillWaitTime = 10f; 

		//特殊使用時
		mDuelTime.suiseiAttackSWaitTime = 0.866f; 
		mDuelTime.suiseiFirstAttackWaitTime = 0.3f; 
		mDuelTime.suiseiAttack1WaitTime = 3.8f; 
		mDuelTime.skillAttackSWaitTime = 0.866f;  
		mDuelTime.skillFirstAttackWaitTime = 0.3f; 
		mDuelTime.skillAttack1WaitTime = 0.9f; 
	}
}
