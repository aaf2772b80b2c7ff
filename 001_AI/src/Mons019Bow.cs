/*
 * Configures a bow-type duel unit whose values match Mons019Bgn field for field. Initialize fills
 * the timing and loads the bow projectile prefab only when range exceeds 1. It then runs the base
 * initialization inline, yielding each of its steps.
 */
using System.Collections;
using UnityEngine;

	public class Mons019Bow : NGDuelUnit 
	{
		public override IEnumerator Initialize (unitInfomation ui)
		{
			fillDuleTime();
			
			// Because the load comes before base.Initialize, the prefab is already set when the
			// base coroutine runs. Range 1 or less skips it.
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
			// Yields until the base arrow sub-effect coroutine has finished.
			yield return StartCoroutine(arrowAttackSubEffect(wait));
		}
		
		private void fillDuleTime()
		{
			mDuelTime = new DuelTime();
			
			// Reach 9 here, against 1 for the sword, axe and spear variants.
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
