using UnityEngine;
using System.Collections;

public class Mons008Bow : NGDuelUnit
{
	public override IEnumerator Initialize(unitInfomation ui)
	{
		fillDuleTime();
		
		// There is no range check, so the prefab loads for every instance before the base
		// initialization starts.
		IEnumerator loader = loadMissileWeaponPrefab("ef324_bow_bullet");
		while(loader.MoveNext())
		{
			yield return loader.Current;
		}
		
		IEnumerator init = base.Initialize(ui);
		while(init.MoveNext())
		{
			yield return init.Current;
		}
	}
	
	protected override IEnumerator attackSubEffect(float wait = 0)
	{
		// Waits on the arrow coroutine until it ends.
		yield return StartCoroutine(arrowAttackSubEffect(wait));
	}

	private void fillDuleTime()
	{
		mDuelTime = new DuelTime();
		mMyReach = 9f;
		
		mDuelTime.runSpeed = 1f;
		mDuelTime.runEaseType = "easeInQuad";

		mDuelTime.attackBeginOffsetTime = 0.2f;
		
		mDuelTime.waitTimeOfMoveOrigPos = 1.5f;
		mDuelTime.bsSpeed = 0.7f;
		mDuelTime.bsDelay = 0.4f;

		// Attack 1 has zero forward distance but keeps speed 2 and knockback 1. Attack 2 moves 1.5
		// and the special attack moves 2, both over a 0.3 to 1.3 window.
		mDuelTime.attack1ForwardDistance = 0;
		mDuelTime.attack1ForwardSpeed = 2f;
		mDuelTime.attack1ForwardEaseType = "linear";
		mDuelTime.attack1ForwardKnockBack = 1f;
		mDuelTime.attack1MoveStartTime = 0.3f;
		mDuelTime.attack1MoveEndTime = 1.3f;

		mDuelTime.attack2ForwardDistance = 1.5f;
		mDuelTime.attack2ForwardSpeed = 2f;
		mDuelTime.attack2ForwardEaseType = "linear";
		mDuelTime.attack2ForwardKnockBack = 1f;
		mDuelTime.attack2MoveStartTime = 0.3f;
		mDuelTime.attack2MoveEndTime = 1.3f;

		mDuelTime.attackSForwardDistance = 2f;
		mDuelTime.attackSForwardSpeed = 2f;
		mDuelTime.attackSForwardEaseType = "easeOutQuad";
		mDuelTime.attackSForwardKnockBack = 1f;
		mDuelTime.attackSMoveStartTime = 0.3f;
		mDuelTime.attackSMoveEndTime = 1.3f;

		mDuelTime.attackWaitTime1 = 0.3f;
		// Apart from attack 1's zero distance and this 2.1, the values set here match
		// Mons004Bgn's.
		mDuelTime.attackWaitTime2 = 2.1f;
		mDuelTime.criticalCutinWaitTime = 1.5f;
		mDuelTime.attackWaitTimeCritical = 3f;
		mDuelTime.koyuSkillWaitTime = 10f;

		mDuelTime.suiseiAttackSWaitTime = 0.866f;
     		mDuelTime.suiseiFirstAttackWaitTime = 0.3f;
		mDuelTime.suiseiAttack1WaitTime = 3.8f;
		
		mDuelTime.skillAttackSWaitTime = 0.866f;
     		mDuelTime.skillFirstAttackWaitTime = 0.3f;
		mDuelTime.skillAttack1WaitTime = 1.4f;
	}
}
