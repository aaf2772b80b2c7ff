/*
 * Sets up an NGDuelUnit subclass. Initialize first fills a fresh DuelTime with this unit's fixed
 * movement and timing values. It loads the axe projectile prefab only when the unit's range is
 * above 1, then runs the base initialization inside the same coroutine. Attack sub-effects are
 * handed to the base missile-weapon routine.
 */
using UnityEngine;
using System.Collections;

public class Mons004Ax : NGDuelUnit
{
	public override IEnumerator Initialize(unitInfomation ui)
	{
		// Runs before base.Initialize, so mDuelTime and mMyReach are already set when the base
		// coroutine starts.
		fillDuleTime();
		
		// A range of 1 or less skips the load; only a larger range loads the prefab first.
		if(1 < ui.range)
		{
			IEnumerator loader = loadMissileWeaponPrefab("ef325_axe_bullet");
			while(loader.MoveNext())
			{
				yield return loader.Current;
			}
		}
		// Stepping the base enumerator by hand and yielding each Current keeps its waits inside
		// this coroutine instead of starting a separate one.
		IEnumerator init = base.Initialize(ui);
		while(init.MoveNext())
		{
			yield return init.Current;
		}
	}
	
	protected override IEnumerator attackSubEffect(float wait = 0)
	{
		// Yields on the started coroutine, so this sub-effect ends only when the missile routine
		// ends.
		yield return StartCoroutine(missileWeaponAttackSubEffect(wait));
	}

	private void fillDuleTime()
	{
		// Each call builds a new DuelTime that replaces any earlier one, and every field not
		// assigned below keeps the value a fresh DuelTime holds.
		mDuelTime = new DuelTime();
		mMyReach = 0.5f;
		
		mDuelTime.runSpeed = 8f;
		mDuelTime.runEaseType = "linear";
                
            mDuelTime.attackBeginOffsetTime = 0.2f;
		
	        mDuelTime.waitTimeOfMoveOrigPos = 1.5f;            
		mDuelTime.bsSpeed = 0.7f;
		mDuelTime.bsDelay = 0.4f;

		mDuelTime.attack1ForwardDistance = 0.4f;
		mDuelTime.attack1ForwardSpeed = 8f;
		mDuelTime.attack1ForwardEaseType = "easeOutQuad";
		mDuelTime.attack1ForwardKnockBack = 0.4f;
		// Attack 1 moves from 0.3 to 1.0, a window of 0.7, while attack 2 below moves from 0.2 to
		// 0.6, a window of 0.4.
		mDuelTime.attack1MoveStartTime = 0.3f;
		mDuelTime.attack1MoveEndTime = 1.0f;

		mDuelTime.attack2ForwardDistance = 0.4f;
		mDuelTime.attack2ForwardSpeed = 5f;
		mDuelTime.attack2ForwardEaseType = "easeOutQuad";
		mDuelTime.attack2ForwardKnockBack = 0.4f;
		mDuelTime.attack2MoveStartTime = 0.2f;
		mDuelTime.attack2MoveEndTime = 0.6f;

		mDuelTime.attackSForwardDistance = 1.0f;
		mDuelTime.attackSForwardSpeed = 2f;
		mDuelTime.attackSForwardEaseType = "easeOutQuad";
		mDuelTime.attackSForwardKnockBack = 1.0f;
		mDuelTime.attackSMoveStartTime = 0f;
		mDuelTime.attackSMoveEndTime = 0.8f;

		mDuelTime.attackWaitTime1 = 0.3f;
		mDuelTime.attackWaitTime2 = 2.0f;
		mDuelTime.criticalCutinWaitTime = 1.5f;
		mDuelTime.attackWaitTimeCritical = 3.5f;
		mDuelTime.koyuSkillWaitTime = 10f;

		mDuelTime.suiseiAttackSWaitTime = 0.866f;
     		mDuelTime.suiseiFirstAttackWaitTime = 0.3f;
		mDuelTime.suiseiAttack1WaitTime = 4.0f;
		
		mDuelTime.skillAttackSWaitTime = 0.866f;
     		mDuelTime.skillFirstAttackWaitTime = 0.3f;
		mDuelTime.skillAttack1WaitTime = 2f;
	}
}
