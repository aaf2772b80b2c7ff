using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Duel unit with its own timing table and a magic-bullet attack effect. Initialize fills the
/// table, runs the base initialization, then loads the bullet prefab only when mMagicBullet is set.
/// attackSubEffect hands every sub-effect to madanWeaponAttackSubEffect.
/// </summary>
public class Mons001Rod : NGDuelUnit {

	public override IEnumerator Initialize(unitInfomation ui) {
		// Runs before the base initialization so the timing table and reach already exist when it
		// runs.
		fillDuleTime();
		IEnumerator init = base.Initialize(ui);
		while (init.MoveNext()) {
			yield return init.Current;
		}

		// Checked only after base initialization, unlike the units that load their missile prefab
		// first.
		if (mMagicBullet != null) {
			IEnumerator load = loadMadanPrefab();
			while (load.MoveNext()) {
				yield return load.Current;
			}
		}
	}

	protected override IEnumerator attackSubEffect(float wait = 0) {
		yield return StartCoroutine(madanWeaponAttackSubEffect(wait));
	}

	void fillDuleTime() {
		mDuelTime = new DuelTime();
		// A reach of 9 is far longer than the 0.8 to 1.4 of the other units here.
		mMyReach = 9f;

		// 進む速度
		mDuelTime.runSpeed = 1f;
		mDuelTime.runEaseType = "easeInQuad";

		// 攻撃開始
		mDuelTime.attackBeginOffsetTime = 0.3f;

		// 戻る時間
		mDuelTime.waitTimeOfMoveOrigPos = 1.5f;

		// 敵までの距離
		mDuelTime.bsSpeed = 0.7f;
		mDuelTime.bsDelay = 0.4f;

		// 殴る
		mDuelTime.attack1ForwardDistance = 0f;
		mDuelTime.attack1ForwardSpeed = 0f;
		mDuelTime.attack1ForwardEaseType = "linear";
		mDuelTime.attack1ForwardKnockBack = 1f;
		mDuelTime.attack1MoveStartTime = 0.3f;
		mDuelTime.attack1MoveEndTime = 1.3f;
		mDuelTime.attack2ForwardDistance = 0f;
		mDuelTime.attack2ForwardSpeed = 0f;
		mDuelTime.attack2ForwardEaseType = "linear";
		mDuelTime.attack2ForwardKnockBack = 1f;
		mDuelTime.attack2MoveStartTime = 0.3f;
		mDuelTime.attack2MoveEndTime = 1.3f;

		// とどめの一撃
		mDuelTime.attackSForwardDistance = 2.0f;
		mDuelTime.attackSForwardSpeed = 2.0f;
		mDuelTime.attackSForwardEaseType = "easeOutQuad";
		mDuelTime.attackSForwardKnockBack = 1f;
		mDuelTime.attackSMoveStartTime = 0.3f;
		mDuelTime.attackSMoveEndTime = 1.3f;

		mDuelTime.attackWaitTime1 = 0.3f;
		mDuelTime.attackWaitTime2 = 2.5f;

		// カットインを出す
		mDuelTime.criticalCutinWaitTime = 1.5f;

		// クリティカル
		mDuelTime.attackWaitTimeCritical = 4.0f;

		mDuelTime.koyuSkillWaitTime = 10.0f;
		mDuelTime.suiseiAttackSWaitTime = 0.866f;
		mDuelTime.suiseiFirstAttackWaitTime = 0.3f;
		mDuelTime.suiseiAttack1WaitTime = 3.8f;

		//--skill
		mDuelTime.skillAttackSWaitTime = 0.866f;
		mDuelTime.skillFirstAttackWaitTime = 0.3f;
		mDuelTime.skillAttack1WaitTime = 1.0f;
	}
}
