using UnityEngine;
using System.Collections;

/// <summary>
/// Flying spear unit; it shares its load order and flight override with the axe variant.
/// </summary>
public class Unit08RyukiheiSpear : NGDuelUnit {

	public override IEnumerator Initialize (unitInfomation ui)
	{
		fillDuleTime (); 

		// The flying critical path is set before base.Initialize reads it.
		mCriticalPathName = "path_after_attack_mine_fly"; 

		if (ui.range > 1)
		{
			// The spear projectile is shared with the mounted and armoured spear units.
			IEnumerator missile = loadMissilePrefab ("ef326_spear_bullet");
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
	/// Flying approach instead of a ground run.
	/// </summary>
	protected override float moveToAttack (GameObject target)
	{
		return flyToAttack (target); 
	}

	/// <summary>
	/// Missile sub-effect; it relies on the ranged-only prefab.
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
		mMyReach = 0.6f; 
		mDuelTime.runSpeed = 9f; 
		mDuelTime.runEaseType = "easeInQuad"; 
		mDuelTime.attackBeginOffsetTime = 0.3f; 
		mDuelTime.waitTimeOfMoveOrigPos = 1.5f; 
		mDuelTime.bsDuration = 0.9f; 

		//通常攻撃
		mDuelTime.attack1ForwardDistance = 0.6f; 
		// Forward speed of 10 is twice the flying axe's 5.
		mDuelTime.attack1ForwardSpeed = 10f; 
		mDuelTime.attack1ForwardEaseType = "easeOutQuad"; 
		mDuelTime.attack1ForwardKnockBack = 0.5f; 
		mDuelTime.attack1MoveStartTime = 0.2f; 
		mDuelTime.attack1MoveEndTime = 0.8f; 

		//弓持ち攻撃
		mDuelTime.attack2ForwardDistance = 0.6f;
		mDuelTime.attack2ForwardSpeed = 10f; 
		mDuelTime.attack2ForwardEaseType = "easeOutQuad"; 
		mDuelTime.attack2ForwardKnockBack = 0.5f; 
		mDuelTime.attack2MoveStartTime = 0.3f; 
		mDuelTime.attack2MoveEndTime = 1f; 

		//とっくん
		mDuelTime.attackSForwardDistance = 0.8f; 
		mDuelTime.attackSForwardSpeed = 6f; 
		mDuelTime.attackSForwardEaseType = "linear"; 
		mDuelTime.attackSForwardKnockBack = 0.5f; 
		mDuelTime.attackSMoveStartTime = 0.3f; 
		// The special move lasts 0.3 to 1.2, 0.9 seconds over 0.8 distance.
		mDuelTime.attackSMoveEndTime = 1.2f; 

		//攻撃
		mDuelTime.attackWaitTime1 = 0.3f; //１回目の攻撃
		mDuelTime.attackWaitTime2 = 1f; //２回目の攻撃

		//スキル発動
		mDuelTime.criticalCutinWaitTime = 1.5f;   
		mDuelTime.attackWaitTimeCritical = 1.25f; 

		//必殺
		mDuelTime.koyuSkillWaitTime = 10f; 

		//特殊使用時
		mDuelTime.suiseiAttackSWaitTime = 0.866f; 
		mDuelTime.suiseiFirstAttackWaitTime = 0.3f; 
		mDuelTime.suiseiAttack1WaitTime = 3.8f; 
		mDuelTime.skillAttackSWaitTime = 0.866f;  
		mDuelTime.skillFirstAttackWaitTime = 0.3f; 
		mDuelTime.skillAttack1WaitTime = 1f; 
	}
}
