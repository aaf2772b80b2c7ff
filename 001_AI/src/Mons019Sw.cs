/*
 * Configures a sword-type duel unit with reach 1 and then runs the shared base initialization. It
 * loads no projectile prefab and overrides neither loading nor attackSubEffect, so the base
 * sub-effect applies.
 */
using System.Collections;
using UnityEngine;

	public class Mons019Sw : NGDuelUnit 
	{
		public override IEnumerator Initialize (unitInfomation ui)
		{
			fillDuleTime();
			
			// fillDuleTime has already replaced mDuelTime, so the base coroutine sees these
			// values.
			IEnumerator init = base.Initialize (ui);
			while (init.MoveNext())
			{
				yield return init.Current;
			}
		}
		
		private void fillDuleTime()
		{
			mDuelTime = new DuelTime();
			
			mMyReach                    = 1;
			mDuelTime.runSpeed          = 9;
			mDuelTime.runEaseType       = "linear";
			mDuelTime.attackBeginOffsetTime = 0.3f;
			
			// 攻撃１
			mDuelTime.attack1ForwardDistance = 1;
			// Attack 1 moves forward a full 1 unit. That is the largest attack-1 distance among
			// the reach-1 variants.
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
