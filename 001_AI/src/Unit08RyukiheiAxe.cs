using UnityEngine;
using System.Collections;

/// <summary>
/// Flying axe unit: it loads a vehicle, uses the flying critical path and overrides movement to
/// fly.
/// </summary>
public class Unit08RyukiheiAxe : NGDuelUnit {

	public override IEnumerator Initialize (unitInfomation ui)
	{
		fillDuleTime (); 

		// The flying path replaces the ground "path_after_attack_mine" that the mounted units use.
		mCriticalPathName = "path_after_attack_mine_fly"; 

		// The thrown axe effect is loaded only for ranged attacks.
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
	/// The approach uses flight instead of the base ground run.
	/// </summary>
	protected override float moveToAttack (GameObject target)
	{
		return flyToAttack (target); 
	}

	/// <summary>
	/// Ranged sub-effect; it depends on the prefab loaded when the range is greater than 1.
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
		mMyReach = 0.75f;  
		mDuelTime.runSpeed = 9f; 
		// easeInQuad speeds the run up over its course, while ground units run linear.
		mDuelTime.runEaseType = "easeInQuad"; 
		mDuelTime.attackBeginOffsetTime = 0.2f; 
		mDuelTime.waitTimeOfMoveOrigPos = 1.5f; 
		// Flying units use a bsDuration of 0.9 where mounted units use 0.7.
		mDuelTime.bsDuration = 0.9f; 

		//通常攻撃
		mDuelTime.attack1ForwardDistance = 0.7f; 
		mDuelTime.attack1ForwardSpeed = 5f; 
		mDuelTime.attack1ForwardEaseType = "easeOutQuad"; 
		mDuelTime.attack1ForwardKnockBack = 0.6f; 
		mDuelTime.attack1MoveStartTime = 0f; 
		mDuelTime.attack1MoveEndTime = 0.4f; 

		//弓持ち攻撃
		mDuelTime.attack2ForwardDistance = 0.7f;
		mDuelTime.attack2ForwardSpeed = 5f; 
		mDuelTime.attack2ForwardEaseType = "easeOutQuad"; 
		mDuelTime.attack2ForwardKnockBack = 0.6f; 
		mDuelTime.attack2MoveStartTime = 0f; 
		mDuelTime.attack2MoveEndTime = 0.4f; 

		//とっくん
		mDuelTime.attackSForwardDistance = 0.5f; 
		mDuelTime.attackSForwardSpeed = 6f; 
		mDuelTime.attackSForwardEaseType = "linear"; 
		mDuelTime.attackSForwardKnockBack = 0.5f; 
		mDuelTime.attackSMoveStartTime = 0.3f; 
		mDuelTime.attackSMoveEndTime = 0.7f; 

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
