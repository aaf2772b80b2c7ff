/*
 * Sets up an axe-wielding duel unit that also loads a vehicle prefab. Initialize fills the timing
 * table, sets the critical path name to the mine path, and loads the axe projectile prefab when
 * range exceeds 1. It then looks up Duel3DRoot into mRoot3D, loads the vehicle prefab for the
 * unit's master data, and finally runs the base initialization. Each stage is awaited before the
 * next one starts.
 */
using System.Collections;
using UnityEngine;

	public class Unit04KiheiAxe : NGDuelUnit 
	{
		public override IEnumerator Initialize (unitInfomation ui)
		{
			fillDuleTime();

			base.mCriticalPathName = "path_after_attack_mine";

			if( ui.range > 1 )
			{
				IEnumerator load = loadMissilePrefab("ef325_axe_bullet");
				while (load.MoveNext())
				{
					yield return load.Current;
				}
			}
			// GameObject.Find returns null when no active object named Duel3DRoot exists. The
			// lookup happens before the vehicle load begins.
			mRoot3D = GameObject.Find("Duel3DRoot");
			
			IEnumerator vehicle = loadVehichle(ui.bu.unit);
			while (vehicle.MoveNext())
			{
				yield return vehicle.Current;
			}
			
			IEnumerator init = base.Initialize (ui);
			while (init.MoveNext())
			{
				yield return init.Current;
			}
		}
		
		/// <summary>
		/// Yields the Coroutine from StartCoroutine, so loadVehiclePrefab completes before
		/// Initialize moves on.
		/// </summary>
		private IEnumerator loadVehichle(MasterDataTable.UnitUnit unit)
		{
			yield return StartCoroutine(loadVehiclePrefab(unit));
		}
		
		protected override IEnumerator attackSubEffect(float wait = 0.0f)
		{
			yield return StartCoroutine(missileWeaponAttackSubEffect(wait));
		}
		
		protected IEnumerator loadMissilePrefab(string missileName)
		{
			yield return StartCoroutine(loadMissileWeaponPrefab(missileName));
		}
		
		private void fillDuleTime()
		{
			mDuelTime = new DuelTime();
			
			mMyReach                    = 0.7f;
			mDuelTime.runSpeed          = 12;
			mDuelTime.runEaseType       = "linear";
			mDuelTime.attackBeginOffsetTime = 0.4f;
			mDuelTime.waitTimeOfMoveOrigPos = 1.5f;
			
			// Only bsDuration is set here. bsSpeed and bsDelay keep whatever a new DuelTime starts
			// with.
			mDuelTime.bsDuration             = 0.5f;
			
			// 攻撃１
			mDuelTime.attack1ForwardDistance = 1.5f;
			mDuelTime.attack1ForwardSpeed    = 4;
			mDuelTime.attack1ForwardEaseType = "easeOutQuad";
			mDuelTime.attack1ForwardKnockBack= 1.2f;
			
			mDuelTime.attack1MoveStartTime   = 0.1f;
			mDuelTime.attack1MoveEndTime     = 0.6f;
			
			// 攻撃２
			mDuelTime.attack2ForwardDistance = 1.5f;
			mDuelTime.attack2ForwardSpeed    = 4;
			mDuelTime.attack2ForwardEaseType = "easeOutQuad";
			mDuelTime.attack2ForwardKnockBack= 1.2f;
			
			mDuelTime.attack2MoveStartTime   = 0.42f;
			mDuelTime.attack2MoveEndTime     = 1f;
			
			// 攻撃Ｓ
			mDuelTime.attackSForwardDistance = 0f;
			// The S attack has zero forward distance and zero knockback, but the longest move
			// window here, 0 to 3.0.
			mDuelTime.attackSForwardSpeed    = 4;
			mDuelTime.attackSForwardEaseType = "linear";
			mDuelTime.attackSForwardKnockBack= 0f;
			
			mDuelTime.attackSMoveStartTime   = 0f;
			mDuelTime.attackSMoveEndTime     = 3.0f;
			
			mDuelTime.attackWaitTime1        = 0.3f;
			mDuelTime.attackWaitTime2        = 1.0f;
			
			mDuelTime.criticalCutinWaitTime  = 1.5f;
			mDuelTime.attackWaitTimeCritical = 0.9f;
			
			mDuelTime.koyuSkillWaitTime    	 = 10.0f;
			
			// 彗星
			mDuelTime.suiseiAttackSWaitTime    = 0.866f;
			mDuelTime.suiseiFirstAttackWaitTime      = 0.3f;
			mDuelTime.suiseiAttack1WaitTime  = 5.3f;
			
			// スキル
			mDuelTime.skillAttackSWaitTime  = 0.866f;
			mDuelTime.skillFirstAttackWaitTime    = 0.3f;
			mDuelTime.skillAttack1WaitTime  = 1.4f;
			
		}
	}
