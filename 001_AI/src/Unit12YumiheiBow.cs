/*
 * Defines two ranged bow units that share one setup path: fill a fresh timing table with reach 9,
 * load an arrow prefab, then run the base initialization, passing each nested coroutine's yields
 * up so the steps finish in order. Unit12YumiheiBow also looks up a muzzle child and picks its
 * arrow prefab by weapon gear id, while Unit12YumiheiBowgun always loads the same arrow. Both
 * route the attack sub-effect through arrowAttackSubEffect. Their timing tables match except for
 * attackBeginOffsetTime, which is 0.0 in the first and 0.3 in the second.
 */
using System.Collections;
using UnityEngine;

// -------------------------------------------------------------------
// 12.弓兵
// -------------------------------------------------------------------
public class Unit12YumiheiBow : NGDuelUnit
{
	/// <summary>
	/// Set during Initialize from a child of this object's transform found by name, and null before
	/// that.
	/// </summary>
	protected Transform muzzle;

	public override IEnumerator Initialize(unitInfomation ui)
	{
		fillDuleTime();
		
		mMyReach = 9.0f;
		
		muzzle = TransformExtension.GetChildInFind(this.transform, "muzzle");

		// Gear id 41001 takes the else branch and loads the alternate prefab, and every other id
		// loads the standard bow bullet.
		if (ui.bu.weapon.gearId != 41001)
		{
			IEnumerator arrow = loadArrowPrefab("ef324_bow_bullet");
			while (arrow.MoveNext())
			{
				yield return arrow.Current;
			}
		}
		else
		{
			IEnumerator arrow = loadArrowPrefab("ef327_toku_pachinko");
			while (arrow.MoveNext())
			{
				yield return arrow.Current;
			}
		}

		// Base setup runs only after the arrow prefab load has finished.
		IEnumerator init = base.Initialize(ui);
		while (init.MoveNext())
		{
			yield return init.Current;
		}
    }
	
	IEnumerator loadArrowPrefab(string arrowName) 
	{
		// Yielding StartCoroutine makes the caller wait for loadMissileWeaponPrefab, so the arrow
		// is ready before base.Initialize runs.
		yield return StartCoroutine(loadMissileWeaponPrefab(arrowName));
	}
	
	protected override IEnumerator attackSubEffect(float wait = 0)
	{
		yield return StartCoroutine(arrowAttackSubEffect(wait));
	}
	
	void fillDuleTime()
	{
		mDuelTime = new DuelTime();
		mMyReach = 9.0f;
		mDuelTime.runSpeed = 2f;
		mDuelTime.runEaseType = "easeInQuad";
		// This is 0.0 here, while the Bowgun class below uses 0.3; the rest of the two tables is
		// identical.
		mDuelTime.attackBeginOffsetTime = 0.0f;
		
		// 攻撃1
		mDuelTime.attack1ForwardDistance = 1.0f;
		mDuelTime.attack1ForwardSpeed = 2f;
		mDuelTime.attack1ForwardEaseType = "linear";
		mDuelTime.attack1ForwardKnockBack = 1f;
		
		mDuelTime.attack1MoveStartTime = 0.3f;
		// Each attack moves from 0.3 to 1.3, a 1.0 window, while the forward distance grows 1.0,
		// 1.5, 2.0 from attack 1 to attack 2 to attack S.
		mDuelTime.attack1MoveEndTime = 1.3f;
		
		// 攻撃2
		mDuelTime.attack2ForwardDistance = 1.5f;
		mDuelTime.attack2ForwardSpeed = 2f;
		mDuelTime.attack2ForwardEaseType = "linear";
		mDuelTime.attack2ForwardKnockBack = 1f;
		
		mDuelTime.attack2MoveStartTime = 0.3f;
		mDuelTime.attack2MoveEndTime = 1.3f;
		
		// 攻撃S
		mDuelTime.attackSForwardDistance = 2f;
		mDuelTime.attackSForwardSpeed = 2f;
		mDuelTime.attackSForwardEaseType = "easeOutQuad";
		mDuelTime.attackSForwardKnockBack = 1f;
		
		mDuelTime.attackSMoveStartTime = 0.3f;
		mDuelTime.attackSMoveEndTime = 1.3f;
		
		// 攻撃間の硬直時間(攻撃が２回以上ある時に使用）
		mDuelTime.attackWaitTime1 = 0.3f;
		mDuelTime.attackWaitTime2 = 3.0f;
		
		// カットイン攻撃の時
		mDuelTime.criticalCutinWaitTime = 1.5f;
		mDuelTime.attackWaitTimeCritical = 4.0f;
		
		// 固有スキル攻撃の吹っ飛ばし時間
		mDuelTime.koyuSkillWaitTime = 10f;
		
		// 推奨の時の攻撃時間
		mDuelTime.suiseiAttackSWaitTime = 0.866f;
		mDuelTime.suiseiFirstAttackWaitTime = 0.3f;
		mDuelTime.suiseiAttack1WaitTime = 4.0f;
		
		// 固有スキル内で呼ぶ攻撃の時
		mDuelTime.skillAttackSWaitTime = 0.866f;
		mDuelTime.skillFirstAttackWaitTime = 0.3f;
		mDuelTime.skillAttack1WaitTime = 4.0f;

	}
}

// -------------------------------------------------------------------
// 12.弓兵
// -------------------------------------------------------------------
public class Unit12YumiheiBowgun : NGDuelUnit
{
	public override IEnumerator Initialize(unitInfomation ui)
	{
		fillDuleTime();
		
		mMyReach = 9.0f;

		// There is no gear check here: the standard bow bullet is loaded for every weapon.
		IEnumerator arrow = loadArrowPrefab("ef324_bow_bullet");
		while (arrow.MoveNext())
		{
			yield return arrow.Current;
		}

		IEnumerator init = base.Initialize(ui);
		while (init.MoveNext())
		{
			yield return init.Current;
		}
    }
	
	IEnumerator loadArrowPrefab(string arrowName) 
	{
		yield return StartCoroutine(loadMissileWeaponPrefab(arrowName));
	}
	
	/// <summary>
	/// This is the same arrow sub-effect as in Unit12YumiheiBow, and it waits for the effect to
	/// complete before returning.
	/// </summary>
	protected override IEnumerator attackSubEffect(float wait = 0)
	{
		yield return StartCoroutine(arrowAttackSubEffect(wait));
	}
	
	void fillDuleTime()
	{
		mDuelTime = new DuelTime();
		mMyReach = 9.0f;
		mDuelTime.runSpeed = 2f;
		mDuelTime.runEaseType = "easeInQuad";
		mDuelTime.attackBeginOffsetTime = 0.3f;
		
		// 攻撃1
		mDuelTime.attack1ForwardDistance = 1.0f;
		mDuelTime.attack1ForwardSpeed = 2f;
		mDuelTime.attack1ForwardEaseType = "linear";
		mDuelTime.attack1ForwardKnockBack = 1f;
		
		mDuelTime.attack1MoveStartTime = 0.3f;
		mDuelTime.attack1MoveEndTime = 1.3f;
		
		// 攻撃2
		mDuelTime.attack2ForwardDistance = 1.5f;
		mDuelTime.attack2ForwardSpeed = 2f;
		mDuelTime.attack2ForwardEaseType = "linear";
		mDuelTime.attack2ForwardKnockBack = 1f;
		
		mDuelTime.attack2MoveStartTime = 0.3f;
		mDuelTime.attack2MoveEndTime = 1.3f;
		
		// 攻撃S
		mDuelTime.attackSForwardDistance = 2f;
		mDuelTime.attackSForwardSpeed = 2f;
		mDuelTime.attackSForwardEaseType = "easeOutQuad";
		mDuelTime.attackSForwardKnockBack = 1f;
		
		mDuelTime.attackSMoveStartTime = 0.3f;
		mDuelTime.attackSMoveEndTime = 1.3f;
		
		// 攻撃間の硬直時間(攻撃が２回以上ある時に使用）
		mDuelTime.attackWaitTime1 = 0.3f;
		mDuelTime.attackWaitTime2 = 3.0f;
		
		// カットイン攻撃の時
		mDuelTime.criticalCutinWaitTime = 1.5f;
		mDuelTime.attackWaitTimeCritical = 4.0f;
		
		// 固有スキル攻撃の吹っ飛ばし時間
		mDuelTime.koyuSkillWaitTime = 10f;
		
		// 推奨の時の攻撃時間
		mDuelTime.suiseiAttackSWaitTime = 0.866f;
		mDuelTime.suiseiFirstAttackWaitTime = 0.3f;
		mDuelTime.suiseiAttack1WaitTime = 4.0f;
		
		// 固有スキル内で呼ぶ攻撃の時
		mDuelTime.skillAttackSWaitTime = 0.866f;
		mDuelTime.skillFirstAttackWaitTime = 0.3f;
		mDuelTime.skillAttack1WaitTime = 4.0f;

	}
}
