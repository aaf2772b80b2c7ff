using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Spear duel unit that flies to its target and can throw a spear. Initialize fills the timing
/// table, names the path used after a critical, and loads the thrown-spear prefab when range
/// exceeds 1, all before running the base initialization. Attack sub-effects go through
/// missileWeaponAttackSubEffect.
/// </summary>
public class Mons001Spear : NGDuelUnit {

	public override IEnumerator Initialize(unitInfomation ui) {
		fillDuleTime();

		// The _step suffix sets this path name apart from the one Mons002Spear and Mons002Sw use.
		mCriticalPathName = "path_after_attack_enemy_step";

		// Range 1 skips the prefab; range 2 or more loads it.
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

	protected override float moveToAttack(GameObject target) {
		// Replaces the base approach with flyToAttack and passes its float result back unchanged.
		return flyToAttack (target);
	}

	void fillDuleTime() {
		mDuelTime = new DuelTime();
		// Reach 1.4 with a run speed of 7, eased in quadratically.
		mMyReach = 1.4f;

		// 進む速度
		mDuelTime.runSpeed = 7f;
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
		mDuelTime.attack1ForwardKnockBack = 0f;
		mDuelTime.attack1MoveStartTime = 0.3f;
		mDuelTime.attack1MoveEndTime = 1.3f;
		mDuelTime.attack2ForwardDistance = 0f;
		mDuelTime.attack2ForwardSpeed = 0f;
		mDuelTime.attack2ForwardEaseType = "linear";
		mDuelTime.attack2ForwardKnockBack = 0f;
		// The second hit starts moving at once, not after 0.3 like the first.
		mDuelTime.attack2MoveStartTime = 0f;
		mDuelTime.attack2MoveEndTime = 1.3f;

		// とどめの一撃
		mDuelTime.attackSForwardDistance = 0f;
		mDuelTime.attackSForwardSpeed = 8f;
		mDuelTime.attackSForwardEaseType = "linear";
		mDuelTime.attackSForwardKnockBack = 0f;
		mDuelTime.attackSMoveStartTime = 0f;
		mDuelTime.attackSMoveEndTime = 0.7f;

		mDuelTime.attackWaitTime1 = 0.3f;
		mDuelTime.attackWaitTime2 = 0.8f;

		// カットインを出す
		mDuelTime.criticalCutinWaitTime = 1.5f;

		// クリティカル
		mDuelTime.attackWaitTimeCritical = 2.0f;

		mDuelTime.koyuSkillWaitTime = 10.0f;
		mDuelTime.suiseiAttackSWaitTime = 0.866f;
		mDuelTime.suiseiFirstAttackWaitTime = 0.3f;
		mDuelTime.suiseiAttack1WaitTime = 4.3f;

		//--skill
		mDuelTime.skillAttackSWaitTime = 0.866f;
		mDuelTime.skillFirstAttackWaitTime = 0.3f;
		mDuelTime.skillAttack1WaitTime = 1.0f;
	}
}
