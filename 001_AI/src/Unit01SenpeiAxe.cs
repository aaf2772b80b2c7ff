/*
 * Configures an axe-wielding duel unit with short reach 0.5. Initialize fills the timing table,
 * loads the axe projectile prefab only when range exceeds 1, and then runs the base initialization
 * inline. Projectile loading goes through a private wrapper that starts the base loader as its own
 * coroutine and waits for it. Attack sub-effects use the base missile-weapon routine.
 */
using System.Collections;
using UnityEngine;

	public class Unit01SenpeiAxe : NGDuelUnit 
	{
		public override IEnumerator Initialize (unitInfomation ui)
		{
			fillDuleTime();
			
			// Range 1 or less skips straight to base.Initialize with no projectile prefab.
			if( ui.range > 1 )
			{
				IEnumerator load = loadMissilePrefab("ef325_axe_bullet");
				while (load.MoveNext())
				{
					yield return load.Current;
				}
			}
			IEnumerator init = base.Initialize (ui);
			while (init.MoveNext())
			{
				yield return init.Current;
			}
		}
		
		protected override IEnumerator attackSubEffect(float wait = 0.0f)
		{
			yield return StartCoroutine(missileWeaponAttackSubEffect(wait));
		}
		
		private IEnumerator loadMissilePrefab(string missileName)
		{
			// Yielding the Coroutine returned by StartCoroutine suspends this wrapper until
			// loadMissileWeaponPrefab finishes. As a result, Initialize cannot reach
			// base.Initialize before the load completes.
			yield return StartCoroutine(loadMissileWeaponPrefab(missileName));
		}
		
		private void fillDuleTime()
		{
			mDuelTime = new DuelTime();
			
			mMyReach                    = 0.5f;
			mDuelTime.runSpeed          = 9;
			mDuelTime.runEaseType       = "linear";
			mDuelTime.attackBeginOffsetTime = 0.05f;
			mDuelTime.waitTimeOfMoveOrigPos = 1.5f;
			mDuelTime.bsSpeed                = 0.7f;
			mDuelTime.bsDelay                = 0.35f;
			
			// 攻撃１
			mDuelTime.attack1ForwardDistance = 0.4f;
			mDuelTime.attack1ForwardSpeed    = 8;
			mDuelTime.attack1ForwardEaseType = "easeOutQuad";
			// In attacks 1 and 2 knockback equals forward distance, 0.4 and 0.8 respectively.
			mDuelTime.attack1ForwardKnockBack= 0.4f;
			
			mDuelTime.attack1MoveStartTime   = 0.3f;
			mDuelTime.attack1MoveEndTime     = 1;
			
			// 攻撃２
			mDuelTime.attack2ForwardDistance = 0.8f;
			mDuelTime.attack2ForwardSpeed    = 5;
			mDuelTime.attack2ForwardEaseType = "easeOutQuad";
			mDuelTime.attack2ForwardKnockBack= 0.8f;
			
			mDuelTime.attack2MoveStartTime   = 0.2f;
			mDuelTime.attack2MoveEndTime     = 0.6f;
			
			// 攻撃Ｓ
			mDuelTime.attackSForwardDistance = 1f;
			mDuelTime.attackSForwardSpeed    = 2;
			mDuelTime.attackSForwardEaseType = "easeOutQuad";
			mDuelTime.attackSForwardKnockBack= 1;
			
			mDuelTime.attackSMoveStartTime   = 0;
			mDuelTime.attackSMoveEndTime     = 0.8f;
			
			mDuelTime.attackWaitTime1        = 0.3f;
			mDuelTime.attackWaitTime2        = 2.0f;
			
			mDuelTime.criticalCutinWaitTime  = 1.5f;
			mDuelTime.attackWaitTimeCritical = 4.0f;
			
			mDuelTime.koyuSkillWaitTime    	 = 10.0f;
			
			// 彗星
			mDuelTime.suiseiAttackSWaitTime   = 0.866f;
			mDuelTime.suiseiFirstAttackWaitTime     = 0.3f;
			mDuelTime.suiseiAttack1WaitTime = 4.3f;
			
			// スキル
			mDuelTime.skillAttackSWaitTime  = 0.866f;
			mDuelTime.skillFirstAttackWaitTime    = 0.3f;
			mDuelTime.skillAttack1WaitTime  = 1.0f;
			
		}
	}
