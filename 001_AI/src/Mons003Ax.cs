using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Axe duel unit that can throw its axe. Initialize fills the timing table and loads the thrown-axe
/// prefab when range exceeds 1, both before base initialization; it sets no path name for
/// criticals. Sub-effects go through missileWeaponAttackSubEffect.
/// </summary>
public class Mons003Ax : NGDuelUnit {

	public override IEnumerator Initialize(unitInfomation ui) {
		fillDuleTime();

		// Range 1 skips the load; the prefab name differs from the spear units'.
		if (ui.range > 1 ) {
			// 投げやり武器
			IEnumerator load = loadMissileWeaponPrefab("ef325_axe_bullet");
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
		mMyReach = 0.8f;

		mDuelTime.runSpeed = 6f;
		mDuelTime.runEaseType = "linear";

		// Attack starts after 0.05, the shortest offset among these units.
		mDuelTime.attackBeginOffsetTime = 0.05f;

		mDuelTime.waitTimeOfMoveOrigPos = 1.5f;

		mDuelTime.bsSpeed = 0.7f;
		mDuelTime.bsDelay = 0.3f;

		// Both normal hits step 0.4 forward with an equal knockback; the first moves faster, at 8
		// against 5.
		mDuelTime.attack1ForwardDistance = 0.4f;
		mDuelTime.attack1ForwardSpeed = 8f;
		mDuelTime.attack1ForwardEaseType = "easeOutQuad";
		mDuelTime.attack1ForwardKnockBack = 0.4f;
		mDuelTime.attack1MoveStartTime = 0.3f;
		mDuelTime.attack1MoveEndTime = 1f;
		mDuelTime.attack2ForwardDistance = 0.4f;
		mDuelTime.attack2ForwardSpeed = 5f;
		mDuelTime.attack2ForwardEaseType = "easeOutQuad";
		mDuelTime.attack2ForwardKnockBack = 0.4f;
		// The second hit's move window runs from 0.6 to 0.9, only 0.3 seconds long.
		mDuelTime.attack2MoveStartTime = 0.6f;
		mDuelTime.attack2MoveEndTime = 0.9f;

		// とどめの一撃
		mDuelTime.attackSForwardDistance = 1f;
		mDuelTime.attackSForwardSpeed = 2f;
		mDuelTime.attackSForwardEaseType = "easeOutQuad";
		mDuelTime.attackSForwardKnockBack = 1f;
		mDuelTime.attackSMoveStartTime = 0.3f;
		mDuelTime.attackSMoveEndTime = 0.8f;

		mDuelTime.attackWaitTime1 = 0.3f;
		mDuelTime.attackWaitTime2 = 1.5f;

		// カットインを出す
		mDuelTime.criticalCutinWaitTime = 1.5f;

		// クリティカル
		mDuelTime.attackWaitTimeCritical = 3.0f;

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
