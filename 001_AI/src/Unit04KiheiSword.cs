using UnityEngine;
using System.Collections;

/// <summary>
/// Mounted sword unit: it has no missile, so it keeps the base attack sub-effect.
/// </summary>
public class Unit04KiheiSword : NGDuelUnit {

	public override IEnumerator Initialize (unitInfomation ui)
	{
		// Set before base.Initialize so the base reads these timings.
		fillDuleTime (); 

		mCriticalPathName = "path_after_attack_mine"; 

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
		// Unlike the spear variant, this goes through the shared vehicle loader.
		yield return StartCoroutine (loadVehiclePrefab (unit));
	}

	void fillDuleTime ()
	{
		mDuelTime = new DuelTime (); 
		mMyReach = 0.5f;  
		mDuelTime.runSpeed = 11f; 
		mDuelTime.runEaseType = "linear"; 
		mDuelTime.attackBeginOffsetTime = 0.4f; 
		mDuelTime.waitTimeOfMoveOrigPos = 1.5f; 
		mDuelTime.bsDuration = 0.7f; 

		//通常攻撃
		mDuelTime.attack1ForwardDistance = 1.2f; 
		// A forward speed of 3 is slower than the spear's 8, so the lunge of 1.2 takes longer.
		mDuelTime.attack1ForwardSpeed = 3f; 
		mDuelTime.attack1ForwardEaseType = "easeOutQuad"; 
		mDuelTime.attack1ForwardKnockBack = 1f; 
		mDuelTime.attack1MoveStartTime = 0f; 
		mDuelTime.attack1MoveEndTime = 0.8f; 

		//弓持ち攻撃
		mDuelTime.attack2ForwardDistance = 1.4f;
		mDuelTime.attack2ForwardSpeed = 3f; 
		mDuelTime.attack2ForwardEaseType = "easeOutQuad"; 
		mDuelTime.attack2ForwardKnockBack = 1f; 
		mDuelTime.attack2MoveStartTime = 0f; 
		mDuelTime.attack2MoveEndTime = 1f; 

		//とっくん
		mDuelTime.attackSForwardDistance = 0f; 
		mDuelTime.attackSForwardSpeed = 8.5f; 
		mDuelTime.attackSForwardEaseType = "linear"; 
		mDuelTime.attackSForwardKnockBack = 0f; 
		mDuelTime.attackSMoveStartTime = 0.7f; 
		mDuelTime.attackSMoveEndTime = 2.5f; 

		//攻撃
		mDuelTime.attackWaitTime1 = 0.3f; //１回目の攻撃
		mDuelTime.attackWaitTime2 = 1f; //２回目の攻撃

		//スキル発動
		mDuelTime.criticalCutinWaitTime = 1.5f;   
		// Critical wait of 0.9 is shorter than the spear's 1.0.
		mDuelTime.attackWaitTimeCritical = 0.9f; 

		//必殺
		mDuelTime.koyuSkillWaitTime = 10f; 

		//特殊使用時
		mDuelTime.suiseiAttackSWaitTime = 0.866f; 
		mDuelTime.suiseiFirstAttackWaitTime = 0.3f; 
		mDuelTime.suiseiAttack1WaitTime = 4.4f; 
		mDuelTime.skillAttackSWaitTime = 0.866f;  
		mDuelTime.skillFirstAttackWaitTime = 0.3f; 
		mDuelTime.skillAttack1WaitTime = 0.9f; 
	}
}
