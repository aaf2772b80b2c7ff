/*
 * Configures a spear-wielding duel unit with reach 0.5. It loads the spear projectile prefab only
 * when range exceeds 1 and then runs the base initialization inline. Beyond the usual timing table
 * it sets missile-weapon start times for each attack and a comet attack-2 wait. Its attack
 * sub-effect waits on the base missile-weapon routine.
 */
using System.Collections;
using UnityEngine;

	public class Unit01SenpeiSpear : NGDuelUnit 
	{
		public override IEnumerator Initialize (unitInfomation ui)
		{
			fillDuleTime();
			
			// The prefab load is awaited before base.Initialize starts, and range 1 or less skips
			// it.
			if( ui.range > 1 )
			{
				IEnumerator load = loadMissilePrefab("ef326_spear_bullet");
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
			// Yielding the started coroutine keeps this wrapper, and so Initialize, suspended
			// until the base load finishes.
			yield return StartCoroutine(loadMissileWeaponPrefab(missileName));
		}
		
		private void fillDuleTime()
		{
			mDuelTime = new DuelTime();
			
			mMyReach                    = 0.5f;
			mDuelTime.runSpeed          = 9;
			mDuelTime.runEaseType       = "linear";
			mDuelTime.attackBeginOffsetTime = 0.2f;
			mDuelTime.waitTimeOfMoveOrigPos = 1.5f;
			mDuelTime.bsSpeed                = 0.7f;
			mDuelTime.bsDelay                = 0.35f;
			
			// Missile start offsets per attack: 0 for attack 1, 0.2 for attack 2 and 0.1 for the S
			// attack.
			mDuelTime.missileWeapon1Start    = 0.0f;
			mDuelTime.missileWeapon2Start    = 0.2f;
			mDuelTime.missileWeaponSStart    = 0.1f;
			
			// 攻撃１
			mDuelTime.attack1ForwardDistance = 0.5f;
			mDuelTime.attack1ForwardSpeed    = 6;
			mDuelTime.attack1ForwardEaseType = "easeOutQuad";
			mDuelTime.attack1ForwardKnockBack= 0.5f;
			
			mDuelTime.attack1MoveStartTime   = 0.1f;
			mDuelTime.attack1MoveEndTime     = 0.7f;
			
			// 攻撃２
			mDuelTime.attack2ForwardDistance = 0.5f;
			mDuelTime.attack2ForwardSpeed    = 6;
			mDuelTime.attack2ForwardEaseType = "easeOutQuad";
			mDuelTime.attack2ForwardKnockBack= 0.5f;
			
			mDuelTime.attack2MoveStartTime   = 0.15f;
			mDuelTime.attack2MoveEndTime     = 0.75f;
			
			// 攻撃Ｓ
			mDuelTime.attackSForwardDistance = 1.5f;
			mDuelTime.attackSForwardSpeed    = 8;
			mDuelTime.attackSForwardEaseType = "easeOutQuad";
			mDuelTime.attackSForwardKnockBack= 1.5f;
			
			// The S attack's move window, 0.55 to 1.3, starts later than those of attack 1 (0.1)
			// and attack 2 (0.15).
			mDuelTime.attackSMoveStartTime   = 0.55f;
			mDuelTime.attackSMoveEndTime     = 1.3f;
			
			mDuelTime.attackWaitTime1        = 0.3f;
			mDuelTime.attackWaitTime2        = 1.3f;
			
			mDuelTime.criticalCutinWaitTime  = 1.5f;
			mDuelTime.attackWaitTimeCritical = 3.0f;
			
			mDuelTime.koyuSkillWaitTime    	 = 10.0f;
			
			// 彗星
			mDuelTime.suiseiAttackSWaitTime     = 0.866f;
			mDuelTime.suiseiFirstAttackWaitTime = 0.3f;
			mDuelTime.suiseiAttack1WaitTime     = 3.8f;
			mDuelTime.suiseiAttack2WaitTime     = 3.0f; // missileWeapon1が発動に関わるのでここで設定してしまう
			
			// スキル
			mDuelTime.skillAttackSWaitTime  = 0.866f;
			mDuelTime.skillFirstAttackWaitTime    = 0.3f;
			mDuelTime.skillAttack1WaitTime  = 1.4f;
			
		}
	}
