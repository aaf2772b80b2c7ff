using UnityEngine;
using System.Collections;

public class Mons005Spear : NGDuelUnit
{
	public override IEnumerator Initialize(unitInfomation ui)
	{
		fillDuleTime();
		
		// Assigned before base.Initialize, so the field already holds this name when the base
		// coroutine runs.
		mCriticalPathName = "path_after_attack_enemy_step";
		
		// Only a range above 1 loads the prefab; otherwise the code goes straight to base
		// initialization.
		if(1 < ui.range)
		{
			IEnumerator loader = loadMissileWeaponPrefab("ef326_spear_bullet");
			while(loader.MoveNext())
			{
				yield return loader.Current;
			}
		}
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
	/// Returns whatever flyToAttack gives for the target.
	/// </summary>
	protected override float moveToAttack(GameObject target)
	{
		return flyToAttack(target);
	}

	private void fillDuleTime()
	{
		mDuelTime = new DuelTime();
		mMyReach = 0.5f;
		
		mDuelTime.runSpeed = 10f;
		mDuelTime.runEaseType = "easeInQuad";

                mDuelTime.attackBeginOffsetTime = 0.3f;
	
		mDuelTime.waitTimeOfMoveOrigPos = 1.5f;
		mDuelTime.bsSpeed = 0.7f;
		mDuelTime.bsDelay = 0.4f;

		// Attacks 1 and 2 set forward distance, speed and knockback all to 0, and the special
		// attack's distance and knockback are 0 as well.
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

		mDuelTime.attackSForwardDistance = 0f;
		mDuelTime.attackSForwardSpeed = 1f;
		mDuelTime.attackSForwardEaseType = "linear";
		mDuelTime.attackSForwardKnockBack = 0f;
		mDuelTime.attackSMoveStartTime = 0f;
		mDuelTime.attackSMoveEndTime = 0.8f;

		mDuelTime.attackWaitTime1 = 0.3f;
		// attackWaitTime2, attackWaitTimeCritical and skillAttack1WaitTime are all 0.8, lower than
		// most units here use for the first two.
		mDuelTime.attackWaitTime2 = 0.8f;
		mDuelTime.criticalCutinWaitTime = 1.5f;
		mDuelTime.attackWaitTimeCritical = 0.8f;
		mDuelTime.koyuSkillWaitTime = 10f;

		mDuelTime.suiseiAttackSWaitTime = 0.866f;
     		mDuelTime.suiseiFirstAttackWaitTime = 0.3f;
		mDuelTime.suiseiAttack1WaitTime = 3.8f;
		
		mDuelTime.skillAttackSWaitTime = 0.866f;
     		mDuelTime.skillFirstAttackWaitTime = 0.3f;
		mDuelTime.skillAttack1WaitTime = 0.8f;
	}
}
