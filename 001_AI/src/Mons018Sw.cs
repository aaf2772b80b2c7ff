/*
 * Configures a duel unit's movement and attack timing and then hands off to the shared NGDuelUnit
 * initialization. Initialize fills a fresh DuelTime and the reach, sets the critical path name to
 * the enemy path, and only then steps the base Initialize coroutine, so all these values are in
 * place when it runs. No projectile prefab is loaded here.
 */
using System.Collections;
using UnityEngine;

public class Mons018Sw : NGDuelUnit
{
	public override IEnumerator Initialize (unitInfomation ui)
	{
		fillDuleTime();
		base.mCriticalPathName = "path_after_attack_enemy";
		// Stepping the base enumerator by hand and yielding each Current passes every wait from
		// the base coroutine straight up to whatever is driving this one.
		IEnumerator init = base.Initialize (ui);
		while (init.MoveNext())
		{
			yield return init.Current;
		}
	}
	
	private void fillDuleTime()
	{
		mDuelTime = new DuelTime();
		
		mMyReach                    = 2;
		mDuelTime.runSpeed          = 11;
		mDuelTime.runEaseType       = "easeInOutQuad";
		mDuelTime.attackBeginOffsetTime = 0.3f;
		mDuelTime.waitTimeOfMoveOrigPos = 1.5f;
        mDuelTime.bsSpeed           = 0.7f;
		mDuelTime.bsDelay           = 0.35f;
		
		// 攻撃1
		mDuelTime.attack1ForwardDistance = 0;
		// Attacks 1 and 2 both keep forward distance and speed at 0, which leaves the S attack, at
		// 7.6 and 14, as the only attack with forward travel.
		mDuelTime.attack1ForwardSpeed    = 0;
		mDuelTime.attack1ForwardEaseType = "linear";
		mDuelTime.attack1ForwardKnockBack= 0;
		
		mDuelTime.attack1MoveStartTime   = 0.3f;
		mDuelTime.attack1MoveEndTime     = 1.5f;
		
		// 攻撃2
		mDuelTime.attack2ForwardDistance = 0;
		mDuelTime.attack2ForwardSpeed    = 0;
		mDuelTime.attack2ForwardEaseType = "linear";
		mDuelTime.attack2ForwardKnockBack= 0;
		
		mDuelTime.attack2MoveStartTime   = 0.3f;
		mDuelTime.attack2MoveEndTime     = 1.3f;
		
		// 攻撃ｓ
		mDuelTime.attackSForwardDistance = 7.6f;
		mDuelTime.attackSForwardSpeed    = 14;
		mDuelTime.attackSForwardEaseType = "easeOutQuad";
		mDuelTime.attackSForwardKnockBack= 0;
		
		mDuelTime.attackSMoveStartTime   = 0.35f;
		mDuelTime.attackSMoveEndTime     = 2.0f;
		
		mDuelTime.attackWaitTime1        = 0.3f;
		mDuelTime.attackWaitTime2        = 1.0f;
		
		mDuelTime.criticalCutinWaitTime  = 1.5f;
		mDuelTime.attackWaitTimeCritical = 1.0f;
		
		mDuelTime.koyuSkillWaitTime    	 = 10.0f;
		
		// 彗星
		mDuelTime.suiseiAttackSWaitTime   = 0.866f;
		mDuelTime.suiseiFirstAttackWaitTime     = 0.3f;
		mDuelTime.suiseiAttack1WaitTime = 3.0f;
		
		// スキル
		mDuelTime.skillAttackSWaitTime  = 0.866f;
		mDuelTime.skillFirstAttackWaitTime    = 0.3f;
		mDuelTime.skillAttack1WaitTime  = 1.4f;
		
	}

}
