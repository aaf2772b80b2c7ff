using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Melee duel unit with no thrown weapon and no sub-effect override. Initialize fills its timing
/// table and sets the path used after a critical before running base initialization.
/// </summary>
public class Mons002Sw : NGDuelUnit {

	public override IEnumerator Initialize(unitInfomation ui) {
		fillDuleTime();

		// Same path name as Mons002Spear, without the _step suffix that Mons001Spear uses.
		mCriticalPathName = "path_after_attack_enemy";

		IEnumerator init = base.Initialize(ui);
		while (init.MoveNext()) {
			yield return init.Current;
		}
	}

	void fillDuleTime() {
		mDuelTime = new DuelTime();
		// Reach 1 and a linear run at 11 match Mons002Spear.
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
		mDuelTime.attack1ForwardEaseType = "linear";
		mDuelTime.attack1ForwardKnockBack = 0f;
		mDuelTime.attack1MoveStartTime = 0.3f;
		mDuelTime.attack1MoveEndTime = 1.3f;
		mDuelTime.attack2ForwardDistance = 0f;
		mDuelTime.attack2ForwardSpeed = 0f;
		mDuelTime.attack2ForwardEaseType = "linear";
		mDuelTime.attack2ForwardKnockBack = 0f;
		mDuelTime.attack2MoveStartTime = 0.3f;
		mDuelTime.attack2MoveEndTime = 1.3f;

		// とどめの一撃
		mDuelTime.attackSForwardDistance = 7.9f;
		mDuelTime.attackSForwardSpeed = 7.9f;
		mDuelTime.attackSForwardEaseType = "linear";
		mDuelTime.attackSForwardKnockBack = 0f;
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
		// 2.0, shorter than the 3.3 of Mons002Spear; every other wait matches it.
		mDuelTime.suiseiAttack1WaitTime = 2.0f;

		//--skill
		mDuelTime.skillAttackSWaitTime = 0.866f;
		mDuelTime.skillFirstAttackWaitTime = 0.3f;
		mDuelTime.skillAttack1WaitTime = 1.4f;
	}
}
