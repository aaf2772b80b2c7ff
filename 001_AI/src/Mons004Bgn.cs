using UnityEngine;
using System.Collections;

public class Mons004Bgn : NGDuelUnit
{
	public override IEnumerator Initialize(unitInfomation ui)
	{
		fillDuleTime();
		
		// There is no range check here, so this load happens whatever ui.range holds.
		IEnumerator loader = loadMissileWeaponPrefab("ef324_bow_bullet");
		while(loader.MoveNext())
		{
			yield return loader.Current;
		}
		
		// Draining the base enumerator here keeps its yields in this coroutine, and it starts only
		// after the prefab load above has completed.
		IEnumerator init = base.Initialize(ui);
		while(init.MoveNext())
		{
			yield return init.Current;
		}
	}
	
	protected override IEnumerator attackSubEffect(float wait = 0)
	{
		// Waits on the started arrow coroutine before this sub-effect ends.
		yield return StartCoroutine(arrowAttackSubEffect(wait));
	}

	private void fillDuleTime()
	{
		mDuelTime = new DuelTime();
		// A reach of 9 matches the other bow units and the rod unit, far above the 0.2 to 1 of the
		// rest.
		mMyReach = 9f;
		
		mDuelTime.runSpeed = 1f;
		mDuelTime.runEaseType = "easeInQuad";
		
		mDuelTime.attackBeginOffsetTime = 0.2f;
		
                mDuelTime.waitTimeOfMoveOrigPos = 1.5f;
		mDuelTime.bsSpeed = 0.7f;
		mDuelTime.bsDelay = 0.4f;

		// The three forward distances climb 1, 1.5 and 2, while every move window runs from 0.3 to
		// 1.3.
		mDuelTime.attack1ForwardDistance = 1f;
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
		mDuelTime.attackWaitTime2 = 2f;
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
