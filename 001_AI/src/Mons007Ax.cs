using UnityEngine;
using System.Collections;

public class Mons007Ax : NGDuelUnit
{
	public override IEnumerator Initialize(unitInfomation ui)
	{
		fillDuleTime();
		
		// Set before base.Initialize runs, so it is already in place for the base coroutine.
		mCriticalPathName = "path_after_attack_enemy_fly";
		
		// A range of 1 or less skips the load.
		if(1 < ui.range)
		{
			IEnumerator loader = loadMissileWeaponPrefab("ef325_axe_bullet");
			while(loader.MoveNext())
			{
				yield return loader.Current;
			}
		}
		// Each Current from the base enumerator is yielded on, so the base setup runs inside this
		// coroutine after any prefab load.
		IEnumerator init = base.Initialize(ui);
		while(init.MoveNext())
		{
			yield return init.Current;
		}
	}
	
	protected override IEnumerator attackSubEffect(float wait = 0)
	{
		yield return StartCoroutine(missileWeaponAttackSubEffect(wait));
	}
	
	/// <summary>
	/// The approach uses flyToAttack and returns its float unchanged.
	/// </summary>
	protected override float moveToAttack(GameObject target)
	{
		return flyToAttack(target);
	}
	

	private void fillDuleTime()
	{
		mDuelTime = new DuelTime();
		// A reach of 0.2 is the smallest among these units.
		mMyReach = 0.2f;
		
		mDuelTime.runSpeed = 10f;
		mDuelTime.runEaseType = "easeInQuad";

		mDuelTime.attackBeginOffsetTime = 0.2f;

                mDuelTime.waitTimeOfMoveOrigPos = 1.5f;
		mDuelTime.bsSpeed = 0.7f;
		mDuelTime.bsDelay = 0.4f;

		// Attacks 1 and 2 have no forward movement or knockback. Only the special attack moves,
		// 2.9 at speed 2.5 over a 0 to 0.7 window.
		mDuelTime.attack1ForwardDistance = 0;
		mDuelTime.attack1ForwardSpeed = 0;
		mDuelTime.attack1ForwardEaseType = "linear";
		mDuelTime.attack1ForwardKnockBack = 0;
		mDuelTime.attack1MoveStartTime = 0.3f;
		mDuelTime.attack1MoveEndTime = 1.3f;

		mDuelTime.attack2ForwardDistance = 0;
		mDuelTime.attack2ForwardSpeed = 0;
		mDuelTime.attack2ForwardEaseType = "linear";
		mDuelTime.attack2ForwardKnockBack = 0;
		mDuelTime.attack2MoveStartTime = 0.3f;
		mDuelTime.attack2MoveEndTime = 1.3f;

		mDuelTime.attackSForwardDistance = 2.9f;
		mDuelTime.attackSForwardSpeed = 2.5f;
		mDuelTime.attackSForwardEaseType = "easeOutQuad";
		mDuelTime.attackSForwardKnockBack = 0f;
		mDuelTime.attackSMoveStartTime = 0f;
		mDuelTime.attackSMoveEndTime = 0.7f;

		mDuelTime.attackWaitTime1 = 0.3f;
		mDuelTime.attackWaitTime2 = 1f;
		mDuelTime.criticalCutinWaitTime = 1.5f;
		mDuelTime.attackWaitTimeCritical = 1f;
		mDuelTime.koyuSkillWaitTime = 10f;

		mDuelTime.suiseiAttackSWaitTime = 0.866f;
     		mDuelTime.suiseiFirstAttackWaitTime = 0.3f;
		mDuelTime.suiseiAttack1WaitTime = 3.8f;
		
		mDuelTime.skillAttackSWaitTime = 0.866f;
     		mDuelTime.skillFirstAttackWaitTime = 0.3f;
		mDuelTime.skillAttack1WaitTime = 1.4f;
	}
}
