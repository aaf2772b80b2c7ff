using UnityEngine;
using System.Collections;

public class Mons004Sw : NGDuelUnit
{
	public override IEnumerator Initialize(unitInfomation ui)
	{
		// Fills the timing values before the base coroutine runs, so mDuelTime is ready when it
		// starts.
		fillDuleTime();
		// The manual MoveNext loop passes on each value the base coroutine yields as this
		// coroutine's own.
		IEnumerator init = base.Initialize(ui);
		while(init.MoveNext())
		{
			yield return init.Current;
		}
	}	

	private void fillDuleTime()
	{
		mDuelTime = new DuelTime();
		mMyReach = 1f;
		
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
		// All three attacks start moving at 0, with windows of 0.8, 1.0 and 1.0 for attack 1,
		// attack 2 and the special attack.
		mDuelTime.attack1MoveStartTime = 0f;
		mDuelTime.attack1MoveEndTime = 0.8f;

		mDuelTime.attack2ForwardDistance = 0.4f;
		mDuelTime.attack2ForwardSpeed = 8f;
		mDuelTime.attack2ForwardEaseType = "easeOutQuad";
		mDuelTime.attack2ForwardKnockBack = 0.4f;
		mDuelTime.attack2MoveStartTime = 0f;
		mDuelTime.attack2MoveEndTime = 1f;

		mDuelTime.attackSForwardDistance = 0.8f;
		mDuelTime.attackSForwardSpeed = 2f;
		mDuelTime.attackSForwardEaseType = "easeOutQuad";
		mDuelTime.attackSForwardKnockBack = 0.8f;
		mDuelTime.attackSMoveStartTime = 0f;
		mDuelTime.attackSMoveEndTime = 1.0f;

		mDuelTime.attackWaitTime1 = 0.3f;
		mDuelTime.attackWaitTime2 = 2f;
		// This is 0, where the other units here that assign it use 1.5.
		mDuelTime.criticalCutinWaitTime = 0f;
		mDuelTime.attackWaitTimeCritical = 3f;
		mDuelTime.koyuSkillWaitTime = 10f;

		mDuelTime.suiseiAttackSWaitTime = 0.866f;
     		mDuelTime.suiseiFirstAttackWaitTime = 0.3f;
		mDuelTime.suiseiAttack1WaitTime = 3.4f;
		
		mDuelTime.skillAttackSWaitTime = 0.866f;
     		mDuelTime.skillFirstAttackWaitTime = 0.3f;
		mDuelTime.skillAttack1WaitTime = 1.4f;
	}
}
