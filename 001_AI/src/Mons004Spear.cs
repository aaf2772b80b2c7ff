using UnityEngine;
using System.Collections;

public class Mons004Spear : NGDuelUnit
{
	public override IEnumerator Initialize(unitInfomation ui)
	{
		fillDuleTime();
		
		// A range of 1 or less skips the load, so only units with a range above 1 get the
		// projectile prefab.
		if(1 < ui.range)
		{
			IEnumerator loader = loadMissileWeaponPrefab("ef326_spear_bullet");
			while(loader.MoveNext())
			{
				yield return loader.Current;
			}
		}
		// Yielding each step of the base enumerator keeps its waits inside this coroutine, and the
		// base runs only after any prefab load is done.
		IEnumerator init = base.Initialize(ui);
		while(init.MoveNext())
		{
			yield return init.Current;
		}
	}
	
	protected override IEnumerator attackSubEffect(float wait = 0)
	{
		// Yields on the started coroutine, so the caller waits for the whole missile sub-effect.
		yield return StartCoroutine(missileWeaponAttackSubEffect(wait));
	}

	private void fillDuleTime()
	{
		// Replaces mDuelTime with a fresh instance each time Initialize runs, so no values carry
		// over from an earlier run.
		mDuelTime = new DuelTime();
		mMyReach = 0.5f;
		
		mDuelTime.runSpeed = 9f;
		mDuelTime.runEaseType = "linear";
		
                mDuelTime.attackBeginOffsetTime = 0.2f;


                mDuelTime.waitTimeOfMoveOrigPos = 1.5f;
		mDuelTime.bsSpeed = 0.7f;
		mDuelTime.bsDelay = 0.4f;

		mDuelTime.attack1ForwardDistance = 0.5f;
		mDuelTime.attack1ForwardSpeed = 6f;
		mDuelTime.attack1ForwardEaseType = "easeOutQuad";
		mDuelTime.attack1ForwardKnockBack = 0.5f;
		// Attacks 1 and 2 share the same settings and a 0.7 to 1.3 window of 0.6. The special
		// attack runs from 0.7 to 1.6, a window of 0.9.
		mDuelTime.attack1MoveStartTime = 0.7f;
		mDuelTime.attack1MoveEndTime = 1.3f;

		mDuelTime.attack2ForwardDistance = 0.5f;
		mDuelTime.attack2ForwardSpeed = 6f;
		mDuelTime.attack2ForwardEaseType = "easeOutQuad";
		mDuelTime.attack2ForwardKnockBack = 0.5f;
		mDuelTime.attack2MoveStartTime = 0.7f;
		mDuelTime.attack2MoveEndTime = 1.3f;

		mDuelTime.attackSForwardDistance = 1f;
		mDuelTime.attackSForwardSpeed = 8f;
		mDuelTime.attackSForwardEaseType = "easeOutQuad";
		mDuelTime.attackSForwardKnockBack = 1f;
		mDuelTime.attackSMoveStartTime = 0.7f;
		mDuelTime.attackSMoveEndTime = 1.6f;

		mDuelTime.attackWaitTime1 = 0.3f;
		mDuelTime.attackWaitTime2 = 2f;
		mDuelTime.criticalCutinWaitTime = 1.5f;
		mDuelTime.attackWaitTimeCritical = 3.7f;
		mDuelTime.koyuSkillWaitTime = 10f;

		mDuelTime.suiseiAttackSWaitTime = 0.866f;
            	mDuelTime.suiseiFirstAttackWaitTime = 0.3f;
		mDuelTime.suiseiAttack1WaitTime = 4.5f;
		
		mDuelTime.skillAttackSWaitTime = 0.866f;
     		mDuelTime.skillFirstAttackWaitTime = 0.3f;
		mDuelTime.skillAttack1WaitTime = 2f;
	}
}
