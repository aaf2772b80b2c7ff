/*
 * Defines two ranged gun units whose code differs only in skillAttack1WaitTime, which is 4.0 in
 * one and 5.5 in the other. Each Initialize fills the timing table first, runs the base
 * initialization, and only then tries the magic bullet load, forwarding nested yields so each step
 * ends before the next. loadMadan acts only when mMagicBullet is non-null at that point, so the
 * check sees whatever state base.Initialize has left. The attack sub-effect goes through
 * madanWeaponAttackSubEffect.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

//16.突撃兵
public class Unit16SogekiheiBuz : NGDuelUnit{ // ブズ
	
	GameObject madanPrefab = null;
	Transform muzzle = null;
	
	public override IEnumerator Initialize(unitInfomation ui) {

		fillDuleTime();

		// Base initialization runs before the magic bullet load, unlike the bow units, where
		// prefabs load first.
		IEnumerator init = base.Initialize(ui);
		while (init.MoveNext())
		{
			yield return init.Current;
		}
		
		// This runs after base setup, so mMagicBullet is read once base.Initialize has finished.
		IEnumerator madan = loadMadan();
		while (madan.MoveNext())
		{
			yield return madan.Current;
		}
	}
	
	protected override IEnumerator attackSubEffect(float wait = 0)
	{
		yield return StartCoroutine(madanWeaponAttackSubEffect(wait));
	}
	
	IEnumerator loadMadan() {
		// When mMagicBullet is null, the coroutine ends without yielding and the caller's loop
		// exits at once.
		if (mMagicBullet != null)
		{
			yield return StartCoroutine(loadMadanPrefab());
		}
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
		// This is raised to 4.0 from the bow units' 3.0, and suiseiAttack1WaitTime likewise goes
		// from 4.0 to 5.5.
		mDuelTime.attackWaitTime2 = 4.0f;
		
		// カットイン攻撃の時
		mDuelTime.criticalCutinWaitTime = 1.5f;
		mDuelTime.attackWaitTimeCritical = 4.0f;
		
		// 固有スキル攻撃の吹っ飛ばし時間
		mDuelTime.koyuSkillWaitTime = 10.0f;
		
		// 推奨の時の攻撃時間
		mDuelTime.suiseiAttackSWaitTime = 0.866f;
		mDuelTime.suiseiFirstAttackWaitTime = 0.3f;
		mDuelTime.suiseiAttack1WaitTime = 5.5f;
		
		// 固有スキル内で呼ぶ攻撃の時
		mDuelTime.skillAttackSWaitTime = 0.866f;
		mDuelTime.skillFirstAttackWaitTime = 0.3f;
		// The value is 4.0 here against 5.5 in Unit16SogekiheiGun, the one field where the two
		// tables differ.
		mDuelTime.skillAttack1WaitTime = 4.0f;
	}

}
//16.突撃兵
public class Unit16SogekiheiGun : NGDuelUnit{
	
	GameObject madanPrefab = null;
	Transform muzzle = null;
	
	public override IEnumerator Initialize(unitInfomation ui) {

		fillDuleTime();

		IEnumerator init = base.Initialize(ui);
		while (init.MoveNext())
		{
			yield return init.Current;
		}

		IEnumerator madan = loadMadan();
		while (madan.MoveNext())
		{
			yield return madan.Current;
		}
	}
	
	protected override IEnumerator attackSubEffect(float wait = 0)
	{
		// Waits for the magic bullet sub-effect to complete before returning.
		yield return StartCoroutine(madanWeaponAttackSubEffect(wait));
    }
	
	IEnumerator loadMadan() {
		// This is the same null check as in Unit16SogekiheiBuz: a null mMagicBullet skips the
		// prefab load.
		if (mMagicBullet != null)
		{
			yield return StartCoroutine(loadMadanPrefab());
		}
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
		mDuelTime.attackWaitTime2 = 4.0f;
		
		// カットイン攻撃の時
		mDuelTime.criticalCutinWaitTime = 1.5f;
		mDuelTime.attackWaitTimeCritical = 4.0f;
		
		// 固有スキル攻撃の吹っ飛ばし時間
		mDuelTime.koyuSkillWaitTime = 10.0f;
		
		// 推奨の時の攻撃時間
		mDuelTime.suiseiAttackSWaitTime = 0.866f;
		mDuelTime.suiseiFirstAttackWaitTime = 0.3f;
		mDuelTime.suiseiAttack1WaitTime = 5.5f;
		
		// 固有スキル内で呼ぶ攻撃の時
		mDuelTime.skillAttackSWaitTime = 0.866f;
		mDuelTime.skillFirstAttackWaitTime = 0.3f;
		// The value is 5.5, matching suiseiAttack1WaitTime above.
		mDuelTime.skillAttack1WaitTime = 5.5f;
	}

}
