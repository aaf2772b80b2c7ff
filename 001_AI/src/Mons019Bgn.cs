/*
 * Sets up a bow-type duel unit with long reach. Initialize sets the timing values, loads the bow
 * projectile prefab when range exceeds 1, and then runs the shared base initialization. Its attack
 * sub-effect uses the base's arrow routine rather than the missile-weapon one.
 */
using System.Collections;
using UnityEngine;

	public class Mons019Bgn : NGDuelUnit 
	{
		public override IEnumerator Initialize (unitInfomation ui)
		{
			fillDuleTime();
			
			// Units with range 1 or less load no projectile prefab here.
			if( ui.range > 1 )
			{
				IEnumerator load = loadMissileWeaponPrefab("ef324_bow_bullet");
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
			// The arrow effect is awaited to completion before this coroutine ends.
			yield return StartCoroutine(arrowAttackSubEffect(wait));
		}
		
		private void fillDuleTime()
		{
			mDuelTime = new DuelTime();
			
			// Reach 9 with run speed 1 and easeInQuad sets this unit apart from the reach-1 sword,
			// axe and spear variants.
			mMyReach                    = 9;
			mDuelTime.runSpeed          = 1;
			mDuelTime.runEaseType       = "easeInQuad";
			mDuelTime.attackBeginOffsetTime = 0.3f;
			
			// 攻撃１
			mDuelTime.attack1ForwardDistance = 0;
			mDuelTime.attack1ForwardSpeed    = 2;
			mDuelTime.attack1ForwardEaseType = "linear";
			mDuelTime.attack1ForwardKnockBack = 1;
			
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
