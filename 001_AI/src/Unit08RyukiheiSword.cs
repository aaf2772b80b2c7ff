using UnityEngine;
using System.Collections;

/// <summary>
/// Flying sword unit: no missile, so the base attack sub-effect stays.
/// </summary>
public class Unit08RyukiheiSword : NGDuelUnit {

	public override IEnumerator Initialize (unitInfomation ui)
	{
		fillDuleTime (); 

		// The fly path goes with the flyToAttack movement below.
		mCriticalPathName = "path_after_attack_mine_fly"; 

		// The vehicle loads before base setup, the same as in the other flying units.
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
	/// Flight replaces the ground approach.
	/// </summary>
	protected override float moveToAttack (GameObject target)
	{
		return flyToAttack (target); 
	}

	void fillDuleTime ()
	{
		mDuelTime = new DuelTime (); 
		mMyReach = 1f; 
		mDuelTime.runSpeed = 9f; 
		mDuelTime.runEaseType = "easeInQuad"; 
		mDuelTime.attackBeginOffsetTime = 0.3f; 
		mDuelTime.waitTimeOfMoveOrigPos = 1.5f; 
		mDuelTime.bsDuration = 0.9f; 

		//通常攻撃
		mDuelTime.attack1ForwardDistance = 0.7f; 
		mDuelTime.attack1ForwardSpeed = 5f; 
		mDuelTime.attack1ForwardEaseType = "easeOutQuad"; 
		mDuelTime.attack1ForwardKnockBack = 0.7f; 
		mDuelTime.attack1MoveStartTime = 0f; 
		mDuelTime.attack1MoveEndTime = 0.4f; 

		//弓持ち攻撃
		mDuelTime.attack2ForwardDistance = 0.7f;
		mDuelTime.attack2ForwardSpeed = 5f; 
		mDuelTime.attack2ForwardEaseType = "easeOutQuad"; 
		mDuelTime.attack2ForwardKnockBack = 0.7f; 
		mDuelTime.attack2MoveStartTime = 0f; 
		mDuelTime.attack2MoveEndTime = 0.4f; 

		//とっくん
		mDuelTime.attackSForwardDistance = 1f; 
		mDuelTime.attackSForwardSpeed = 4f; 
		mDuelTime.attackSForwardEaseType = "linear"; 
		mDuelTime.attackSForwardKnockBack = 0.5f; 
		mDuelTime.attackSMoveStartTime = 0.3f; 
		mDuelTime.attackSMoveEndTime = 1f; 

		//攻撃
		mDuelTime.attackWaitTime1 = 0.3f; //１回目の攻撃
		mDuelTime.attackWaitTime2 = 0.9f; //２回目の攻撃

		//スキル発動
		mDuelTime.criticalCutinWaitTime = 1.5f;   
		// Critical wait of 1.7 is longer than the flying axe and spear's 1.25.
		mDuelTime.attackWaitTimeCritical = 1.7f; 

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
