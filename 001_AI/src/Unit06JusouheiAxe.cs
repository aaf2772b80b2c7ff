using UnityEngine;
using System.Collections;

/// <summary>
/// Armoured axe unit: it loads armour rather than a vehicle and sets no critical path name, so the
/// base value applies.
/// </summary>
public class Unit06JusouheiAxe : NGDuelUnit {

	public override IEnumerator Initialize (unitInfomation ui)
	{
		fillDuleTime (); 

		// The thrown axe effect is loaded only when the unit attacks from range.
		if (ui.range > 1)
		{
			IEnumerator missile = loadMissilePrefab ("ef325_axe_bullet");
			while (missile.MoveNext ())
			{
				yield return missile.Current;
			}
		} 

		// Armour loads after the missile and before base setup; the order matches the mounted
		// units.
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

	/// <summary>
	/// This relies on the missile prefab, which exists only when the range is greater than 1.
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
		mMyReach = 0.5f; 
		mDuelTime.runSpeed = 7f; 
		mDuelTime.runEaseType = "linear"; 
		mDuelTime.attackBeginOffsetTime = 0.05f; 
		mDuelTime.waitTimeOfMoveOrigPos = 1.7f; 
		// Armoured units set bsSpeed and bsDelay instead of bsDuration.
		mDuelTime.bsSpeed = 0.7f; 
		mDuelTime.bsDelay = 0.35f; 

		//通常攻撃
		mDuelTime.attack1ForwardDistance = 0.4f; 
		mDuelTime.attack1ForwardSpeed = 8f; 
		mDuelTime.attack1ForwardEaseType = "easeOutQuad"; 
		mDuelTime.attack1ForwardKnockBack = 0.4f; 
		mDuelTime.attack1MoveStartTime = 0.3f; 
		mDuelTime.attack1MoveEndTime = 1f; 

		//弓持ち攻撃
		mDuelTime.attack2ForwardDistance = 0.8f;
		mDuelTime.attack2ForwardSpeed = 5f; 
		mDuelTime.attack2ForwardEaseType = "easeOutQuad"; 
		mDuelTime.attack2ForwardKnockBack = 0.8f; 
		mDuelTime.attack2MoveStartTime = 0.2f; 
		mDuelTime.attack2MoveEndTime = 0.6f; 

		//とっくん
		mDuelTime.attackSForwardDistance = 1f; 
		mDuelTime.attackSForwardSpeed = 2f; 
		mDuelTime.attackSForwardEaseType = "easeOutQuad"; 
		mDuelTime.attackSForwardKnockBack = 1f; 
		mDuelTime.attackSMoveStartTime = 0f; 
		mDuelTime.attackSMoveEndTime = 0.8f; 

		//攻撃
		mDuelTime.attackWaitTime1 = 0.3f; //１回目の攻撃
		// A second attack wait of 2.3 is longer than the 1.0 most units use, which suits the
		// slower axe swing.
		mDuelTime.attackWaitTime2 = 2.3f; //２回目の攻撃

		//スキル発動
		mDuelTime.criticalCutinWaitTime = 1.5f;   
		// Matches attackWaitTime2, so the critical hit lands on the same beat as the second swing.
		mDuelTime.attackWaitTimeCritical = 2.3f; 

		//必殺
		mDuelTime.koyuSkillWaitTime = 10f; 

		//特殊使用時
		mDuelTime.suiseiAttackSWaitTime = 0.866f; 
		mDuelTime.suiseiFirstAttackWaitTime = 0.3f; 
		mDuelTime.suiseiAttack1WaitTime = 3.8f; 
		mDuelTime.skillAttackSWaitTime = 0.866f;  
		mDuelTime.skillFirstAttackWaitTime = 0.3f; 
		mDuelTime.skillAttack1WaitTime = 1.4f; 
	}
}
