using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Spear duel unit that can throw a spear but keeps the base approach move. Initialize fills the
/// timing table, sets the path used after a critical and loads the thrown-spear prefab when range
/// exceeds 1, then runs base initialization. Sub-effects go through missileWeaponAttackSubEffect.
/// </summary>
public class Mons002Spear : NGDuelUnit {

	public override IEnumerator Initialize(unitInfomation ui) {
		fillDuleTime();

		mCriticalPathName = "path_after_attack_enemy";

		// The prefab loads before base initialization, so it is in place by the time that runs.
		if (ui.range > 1 ) {
			// 投げやり武器
			IEnumerator load = loadMissileWeaponPrefab("ef326_spear_bullet");
			while (load.MoveNext()) {
				yield return load.Current;
			}
		}

		IEnumerator init = base.Initialize(ui);
		while (init.MoveNext()) {
			yield return init.Current;
		}
	}

	protected override IEnumerator attackSubEffect(float wait = 0) {
		yield return StartCoroutine (missileWeaponAttackSubEffect (wait));
	}


	void fillDuleTime() {
		mDuelTime = new DuelTime();
		mMyReach = 1f;

		// 進む速度
		mDuelTime.runSpeed = 11f;
		mDuelTime.runEaseType = "linear";

		// 攻撃開始
		mDuelTime.attackBeginOffsetTime = 0.3f;

		// 戻る時間
		mDuelTime.waitTimeOfMoveOrigPos = 1.5f;

		// 敵までの距離
		mDuelTime.bsSpeed = 0.7f;
		mDuelTime.bsDelay = 0.3f;

		// 殴る
		mDuelTime.attack1ForwardDistance = 0f;
		mDuelTime.attack1ForwardSpeed = 0f;
		// Only the first hit uses easeOutQuad; both normal hits have zero travel.
		mDuelTime.attack1ForwardEaseType = "easeOutQuad";
		mDuelTime.attack1ForwardKnockBack = 0f;
		mDuelTime.attack1MoveStartTime = 0.3f;
		mDuelTime.attack1MoveEndTime = 1.5f;
		mDuelTime.attack2ForwardDistance = 0f;
		mDuelTime.attack2ForwardSpeed = 0f;
		mDuelTime.attack2ForwardEaseType = "linear";
		mDuelTime.attack2ForwardKnockBack = 0f;
		mDuelTime.attack2MoveStartTime = 0.3f;
		mDuelTime.attack2MoveEndTime = 1.3f;

		// とどめの一撃
		mDuelTime.attackSForwardDistance = 8.0f;
		mDuelTime.attackSForwardSpeed = 9.0f;
		mDuelTime.attackSForwardEaseType = "linear";
		mDuelTime.attackSForwardKnockBack = 1f;
		mDuelTime.attackSMoveStartTime = 0.5f;
		mDuelTime.attackSMoveEndTime = 2.5f;

		mDuelTime.attackWaitTime1 = 0.3f;
		mDuelTime.attackWaitTime2 = 1.0f;

		// カットインを出す
		mDuelTime.criticalCutinWaitTime = 1.5f;

		// クリティカル
		mDuelTime.attackWaitTimeCritical = 1.0f;

		mDuelTime.koyuSkillWaitTime = 10.0f;
		mDuelTime.suiseiAttackSWaitTime = 0.866f;
		mDuelTime.suiseiFirstAttackWaitTime = 0.3f;
		mDuelTime.suiseiAttack1WaitTime = 3.3f;

		//--skill
		mDuelTime.skillAttackSWaitTime = 0.866f;
		mDuelTime.skillFirstAttackWaitTime = 0.3f;
		mDuelTime.skillAttack1WaitTime = 1.4f;
	}
}
