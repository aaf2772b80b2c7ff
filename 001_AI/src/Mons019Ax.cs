/*
 * Sets up an axe-type duel unit. The timing values come first, then the axe projectile prefab,
 * loaded only for a unit whose range exceeds 1, and last the shared base initialization. The
 * attack sub-effect is handed to the base's missile-weapon routine.
 */
using System.Collections;
using UnityEngine;

	public class Mons019Ax : NGDuelUnit 
	{
		public override IEnumerator Initialize (unitInfomation ui)
		{
			fillDuleTime();
			
			// A range of 1 or less skips the prefab load entirely and goes straight to base
			// initialization.
			if( ui.range > 1 )
			{
				IEnumerator load = loadMissileWeaponPrefab("ef325_axe_bullet");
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
			// Yielding the started coroutine makes this one finish only after the missile effect
			// has finished.
			yield return StartCoroutine(missileWeaponAttackSubEffect(wait));
		}
		
		private void fillDuleTime()
		{
			mDuelTime = new DuelTime();
			
			mMyReach                    = 1;
			mDuelTime.runSpeed          = 9;
			mDuelTime.runEaseType       = "linear";
			mDuelTime.attackBeginOffsetTime = 0.3f;
			
			// 攻撃１
			mDuelTime.attack1ForwardDistance = 0.7f;
			mDuelTime.attack1ForwardSpeed    = 2;
			mDuelTime.attack1ForwardEaseType = "linear";
			mDuelTime.attack1ForwardKnockBack= 1;
			
			mDuelTime.attack1MoveStartTime   = 0.3f;
			mDuelTime.attack1MoveEndTime     = 1.3f;
			
			// 攻撃２
			mDuelTime.attack2ForwardDistance = 1.5f;
			mDuelTime.attack2ForwardSpeed    = 2;
			mDuelTime.attack2ForwardEaseType = "linear";
			mDuelTime.attack2ForwardKnockBack= 1;
			
			mDuelTime.attack2MoveStartTime   = 0.3f;
			mDuelTime.attack2MoveEndTime     = 1.3f;
			
			// 攻撃Ｓ
			mDuelTime.attackSForwardDistance = 2f;
			mDuelTime.attackSForwardSpeed    = 2;
			mDuelTime.attackSForwardEaseType = "easeOutQuad";
			mDuelTime.attackSForwardKnockBack= 1;
			
			mDuelTime.attackSMoveStartTime   = 0.3f;
			mDuelTime.attackSMoveEndTime     = 1.3f;
		}
	}
