using UnityEngine;
using System.Collections;

/// <summary>
/// Armoured sword unit: no missile and no critical path override.
/// </summary>
public class Unit06JusouheiSword : NGDuelUnit {

	public override IEnumerator Initialize (unitInfomation ui)
	{
		fillDuleTime (); 

		// Armour is the only asset loaded before base setup.
		IEnumerator equip = loadEquip (ui.bu.unit);
		while (equip.MoveNext ())
		{
			yield return equip.Current;
		}

		IEnumerator init = base.Initialize (ui);
		while (init.MoveNext ())
		{
			yield return init.Current;
		}
	}

	IEnumerator loadEquip (MasterDataTable.UnitUnit unit)
	{
		yield return StartCoroutine (loadArmor (unit)); 
	}

	void fillDuleTime ()
	{
		mDuelTime = new DuelTime (); 
		// Reach of 1 is double the other armoured units' 0.5.
		mMyReach = 1f; 
		mDuelTime.runSpeed = 7f; 
		mDuelTime.runEaseType = "linear"; 
		mDuelTime.attackBeginOffsetTime = 0.2f; 
		mDuelTime.waitTimeOfMoveOrigPos = 1.5f; 
		mDuelTime.bsSpeed = 0.7f; 
		mDuelTime.bsDelay = 0.35f; 

		//通常攻撃
		mDuelTime.attack1ForwardDistance = 1f; 
		mDuelTime.attack1ForwardSpeed = 8f; 
		mDuelTime.attack1ForwardEaseType = "easeOutQuad"; 
		mDuelTime.attack1ForwardKnockBack = 1f; 
		mDuelTime.attack1MoveStartTime = 0f; 
		mDuelTime.attack1MoveEndTime = 1f; 

		//弓持ち攻撃
		mDuelTime.attack2ForwardDistance = 1f;
		mDuelTime.attack2ForwardSpeed = 8f; 
		mDuelTime.attack2ForwardEaseType = "easeOutQuad"; 
		mDuelTime.attack2ForwardKnockBack = 1f; 
		mDuelTime.attack2MoveStartTime = 0.3f; 
		mDuelTime.attack2MoveEndTime = 1f; 

		//とっくん
		mDuelTime.attackSForwardDistance = 1f; 
		mDuelTime.attackSForwardSpeed = 2f; 
		mDuelTime.attackSForwardEaseType = "easeOutQuad"; 
		mDuelTime.attackSForwardKnockBack = 1f; 
		mDuelTime.attackSMoveStartTime = 0f; 
		mDuelTime.attackSMoveEndTime = 1f; 

		//攻撃
		mDuelTime.attackWaitTime1 = 0.3f; //１回目の攻撃
		// The critical wait below equals this second attack wait of 2.
		mDuelTime.attackWaitTime2 = 2f; //２回目の攻撃

		//スキル発動
		mDuelTime.criticalCutinWaitTime = 1.5f;   
		mDuelTime.attackWaitTimeCritical = 2f; 

		//必殺
		mDuelTime.koyuSkillWaitTime = 10f; 

		//特殊使用時
		mDuelTime.suiseiAttackSWaitTime = 0.866f; 
		mDuelTime.suiseiFirstAttackWaitTime = 0.3f; 
		mDuelTime.suiseiAttack1WaitTime = 4f; 
		mDuelTime.skillAttackSWaitTime = 0.866f;  
		mDuelTime.skillFirstAttackWaitTime = 0.3f; 
		mDuelTime.skillAttack1WaitTime = 1.4f; 
	}
}
