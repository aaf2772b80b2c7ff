/*
 * Configures a sword-wielding duel unit with reach 0.8 and no projectile. Initialize only fills
 * the timing table and then steps through the base initialization, yielding each of its values.
 * attackSubEffect is not overridden, so the base version applies.
 */
using System.Collections;
using UnityEngine;

	public class Unit01SenpeiSword : NGDuelUnit 
	{
		public override IEnumerator Initialize (unitInfomation ui)
		{
			fillDuleTime();
			
			// fillDuleTime runs first so that mDuelTime already holds these values when the base
			// coroutine starts.
			IEnumerator init = base.Initialize (ui);
			while (init.MoveNext())
			{
				yield return init.Current;
			}
		}
		
		private void fillDuleTime()
		{
			mDuelTime = new DuelTime();
			
			mMyReach                    = 0.8f;
			mDuelTime.runSpeed          = 9;
			mDuelTime.runEaseType       = "linear";
			mDuelTime.attackBeginOffsetTime = 0.2f;
			mDuelTime.waitTimeOfMoveOrigPos = 1.5f;
			mDuelTime.bsSpeed                = 0.7f;
			mDuelTime.bsDelay                = 0.35f;
			// 攻撃１
			mDuelTime.attack1ForwardDistance = 1f;
			mDuelTime.attack1ForwardSpeed    = 8;
			mDuelTime.attack1ForwardEaseType = "easeOutQuad";
			// Attack 1 knockback, 1.2, is larger than its 1.0 forward distance. In attack 2 the
			// two are equal at 0.5.
			mDuelTime.attack1ForwardKnockBack= 1.2f;
			
			// All three attacks start moving at time 0. Attack 1 ends at 0.8, and attacks 2 and S
			// at 1.0.
			mDuelTime.attack1MoveStartTime   = 0f;
			mDuelTime.attack1MoveEndTime     = 0.8f;
			
			// 攻撃２
			mDuelTime.attack2ForwardDistance = 0.5f;
			mDuelTime.attack2ForwardSpeed    = 8;
			mDuelTime.attack2ForwardEaseType = "easeOutQuad";
			mDuelTime.attack2ForwardKnockBack= 0.5f;
			
			mDuelTime.attack2MoveStartTime   = 0f;
			mDuelTime.attack2MoveEndTime     = 1f;
			
			// 攻撃Ｓ
			mDuelTime.attackSForwardDistance = 1f;
			mDuelTime.attackSForwardSpeed    = 2;
			mDuelTime.attackSForwardEaseType = "easeOutQuad";
			mDuelTime.attackSForwardKnockBack= 1;
			
			mDuelTime.attackSMoveStartTime   = 0f;
			mDuelTime.attackSMoveEndTime     = 1.0f;
			
			mDuelTime.attackWaitTime1        = 0.3f;
			mDuelTime.attackWaitTime2        = 1.0f;
			
			mDuelTime.criticalCutinWaitTime  = 1.5f;
			mDuelTime.attackWaitTimeCritical = 2.0f;
			
			mDuelTime.koyuSkillWaitTime    	 = 10.0f;
			
			// 彗星
			mDuelTime.suiseiAttackSWaitTime    = 0.866f;
			mDuelTime.suiseiFirstAttackWaitTime      = 0.3f;
			mDuelTime.suiseiAttack1WaitTime  = 3.4f;
			
			// スキル
			mDuelTime.skillAttackSWaitTime  = 0.866f;
			mDuelTime.skillFirstAttackWaitTime    = 0.3f;
			mDuelTime.skillAttack1WaitTime  = 1.4f;
			
		}
	}
