using UnityEngine;
using System.Collections;

/// <summary>
/// Duel unit whose mount is loaded as a vehicle prefab and which throws a spear effect when its
/// range exceeds 1.
/// </summary>
public class Unit04KiheiSpear : NGDuelUnit {

	/// <summary>
	/// Timings are filled first so they are set before base.Initialize runs; the missile and
	/// vehicle loads finish before the base setup starts.
	/// </summary>
	public override IEnumerator Initialize (unitInfomation ui)
	{
		fillDuleTime ();

		mCriticalPathName = "path_after_attack_mine"; 

		// A range of 1 or less is melee, so no thrown-weapon prefab is loaded and none is needed.
		if (ui.range > 1)
		{
			// Nested enumerators are drained by hand so each yield reaches the caller's coroutine
			// in order.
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

	/// <summary>
	/// Waits on the future without a separate coroutine, then stores its result as the vehicle
	/// prefab.
	/// </summary>
	IEnumerator loadVehichle (MasterDataTable.UnitUnit unit)
	{
		Future<GameObject> vehicleF = unit.LoadModelDuelVehicle ();
		IEnumerator wait = vehicleF.Wait ();
		while (wait.MoveNext ())
		{
			yield return wait.Current;
		}
		// Only read after the wait loop ends, so the result is complete by then.
		mVehiclePrefab = vehicleF.Result; 
	}

	/// <summary>
	/// Attack sub-effects go through the missile path, which draws on the prefab loaded for ranged
	/// units.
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
		// Reach of 0.8 is longer than the sword variant's 0.5.
		mMyReach = 0.8f;  
		mDuelTime.runSpeed = 12f; 
		mDuelTime.runEaseType = "linear"; 
		mDuelTime.attackBeginOffsetTime = 0.4f; 
		mDuelTime.waitTimeOfMoveOrigPos = 1.5f; 
		mDuelTime.bsDuration = 0.7f; 

		//通常攻撃
		mDuelTime.attack1ForwardDistance = 1.6f; 
		mDuelTime.attack1ForwardSpeed = 8f; 
		mDuelTime.attack1ForwardEaseType = "easeOutQuad"; 
		mDuelTime.attack1ForwardKnockBack = 1.2f; 
		mDuelTime.attack1MoveStartTime = 0.1f; 
		mDuelTime.attack1MoveEndTime = 0.6f; 

		//弓持ち攻撃
		mDuelTime.attack2ForwardDistance = 1.4f;
		mDuelTime.attack2ForwardSpeed = 8f; 
		mDuelTime.attack2ForwardEaseType = "easeOutQuad"; 
		mDuelTime.attack2ForwardKnockBack = 1.2f; 
		mDuelTime.attack2MoveStartTime = 0.35f; 
		mDuelTime.attack2MoveEndTime = 0.8f; 

		//とっくん
		mDuelTime.attackSForwardDistance = 0f; 
		mDuelTime.attackSForwardSpeed = 8.5f; 
		mDuelTime.attackSForwardEaseType = "linear"; 
		mDuelTime.attackSForwardKnockBack = 0f; 
		mDuelTime.attackSMoveStartTime = 0.5f; 
		mDuelTime.attackSMoveEndTime = 2.5f; 

		//攻撃
		mDuelTime.attackWaitTime1 = 0.3f; //１回目の攻撃
		mDuelTime.attackWaitTime2 = 1f; //２回目の攻撃

		//スキル発動
		mDuelTime.criticalCutinWaitTime = 1.5f;   
		mDuelTime.attackWaitTimeCritical = 1.0f; 

		//必殺
		mDuelTime.koyuSkillWaitTime = 10f; 

		//特殊使用時
		mDuelTime.suiseiAttackSWaitTime = 0.866f; 
		mDuelTime.suiseiFirstAttackWaitTime = 0.3f; 
		mDuelTime.suiseiAttack1WaitTime = 5.8f; 
		mDuelTime.skillAttackSWaitTime = 0.866f;  
		mDuelTime.skillFirstAttackWaitTime = 0.3f; 
		mDuelTime.skillAttack1WaitTime = 1.1f; 
	}
}
