using UnityEngine;
using System.Collections;

/// <summary>
/// Armoured spear unit with the same load order as the axe, using the spear projectile.
/// </summary>
public class Unit06JusouheiSpear : NGDuelUnit {

	public override IEnumerator Initialize (unitInfomation ui)
	{
		fillDuleTime (); 

		// Melee units skip loading the projectile altogether.
		if (ui.range > 1)
		{
			IEnumerator missile = loadMissilePrefab ("ef326_spear_bullet");
			while (missile.MoveNext ())
			{
				yield return missile.Current;
			}
		} 

		// Armour must be loaded before base.Initialize uses it.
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
	/// The ranged effect uses the spear prefab loaded above when the range is greater than 1.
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
		// An attack offset of 0.1 is twice the axe's 0.05.
		mDuelTime.attackBeginOffsetTime = 0.1f; 
		mDuelTime.waitTimeOfMoveOrigPos = 1.5f; 
		mDuelTime.bsSpeed = 0.7f; 
		mDuelTime.bsDelay = 0.35f; 

		//通常攻撃
		mDuelTime.attack1ForwardDistance = 0.5f; 
		mDuelTime.attack1ForwardSpeed = 6f; 
		mDuelTime.attack1ForwardEaseType = "easeOutQuad"; 
		mDuelTime.attack1ForwardKnockBack = 0.5f; 
		mDuelTime.attack1MoveStartTime = 0.1f; 
		mDuelTime.attack1MoveEndTime = 0.7f; 

		//弓持ち攻撃
		mDuelTime.attack2ForwardDistance = 0.5f;
		mDuelTime.attack2ForwardSpeed = 6f; 
		mDuelTime.attack2ForwardEaseType = "easeOutQuad"; 
		mDuelTime.attack2ForwardKnockBack = 0.5f; 
		mDuelTime.attack2MoveStartTime = 0.15f; 
		mDuelTime.attack2MoveEndTime = 0.75f; 

		//とっくん
		mDuelTime.attackSForwardDistance = 1.5f; 
		mDuelTime.attackSForwardSpeed = 8f; 
		mDuelTime.attackSForwardEaseType = "easeOutQuad"; 
		mDuelTime.attackSForwardKnockBack = 1.5f; 
		mDuelTime.attackSMoveStartTime = 0.8f; 
		// The lunge runs 0.8 to 1.3, a 0.5 window, which is short for a 1.5 travel distance.
		mDuelTime.attackSMoveEndTime = 1.3f; 

		//攻撃
		mDuelTime.attackWaitTime1 = 0.3f; //１回目の攻撃
		mDuelTime.attackWaitTime2 = 1f; //２回目の攻撃

		//スキル発動
		mDuelTime.criticalCutinWaitTime = 1.5f;   
		// Critical wait of 3 is the longest of these units.
		mDuelTime.attackWaitTimeCritical = 3f; 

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
