using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Spear duel unit that can throw a spear. Initialize fills the timing table and, when range
/// exceeds 1, loads the thrown-spear prefab before base initialization; unlike the other spear
/// units it sets no path name for criticals. Sub-effects go through missileWeaponAttackSubEffect.
/// </summary>
public class Mons003Spear : NGDuelUnit {

	public override IEnumerator Initialize(unitInfomation ui) {
		fillDuleTime();
		// Range 1 skips the load; range 2 or more loads the prefab first.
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
		// Reach 1.2 with a linear run at 6.
		mMyReach = 1.2f;

		mDuelTime.runSpeed = 6f;
		mDuelTime.runEaseType = "linear";

		mDuelTime.attackBeginOffsetTime = 0.2f;

		mDuelTime.waitTimeOfMoveOrigPos = 1.5f;

		mDuelTime.bsSpeed = 0.7f;
		mDuelTime.bsDelay = 0.3f;

		// Both normal hits step 0.5 at speed 5 and knock back 0.5, with the second window starting
		// later and lasting longer.
		mDuelTime.attack1ForwardDistance = 0.5f;
		mDuelTime.attack1ForwardSpeed = 5f;
		mDuelTime.attack1ForwardEaseType = "easeOutQuad";
		mDuelTime.attack1ForwardKnockBack = 0.5f;
		mDuelTime.attack1MoveStartTime = 0.2f;
		mDuelTime.attack1MoveEndTime = 1.2f;
		mDuelTime.attack2ForwardDistance = 0.5f;
		mDuelTime.attack2ForwardSpeed = 5f;
		mDuelTime.attack2ForwardEaseType = "easeOutQuad";
		mDuelTime.attack2ForwardKnockBack = 0.5f;
		mDuelTime.attack2MoveStartTime = 0.3f;
		mDuelTime.attack2MoveEndTime = 1.4f;

		// とどめの一撃
		mDuelTime.attackSForwardDistance = 1.5f;
		mDuelTime.attackSForwardSpeed = 8f;
		mDuelTime.attackSForwardEaseType = "easeOutQuad";
		mDuelTime.attackSForwardKnockBack = 1.5f;
		mDuelTime.attackSMoveStartTime = 0.8f;
		mDuelTime.attackSMoveEndTime = 1.4f;

		mDuelTime.attackWaitTime1 = 0.3f;
		mDuelTime.attackWaitTime2 = 1f;

		// カットインを出す
		mDuelTime.criticalCutinWaitTime = 1.5f;

		// クリティカル
		mDuelTime.attackWaitTimeCritical = 2.5f;

		mDuelTime.koyuSkillWaitTime = 10.0f;
		mDuelTime.suiseiAttackSWaitTime = 0.866f;
		mDuelTime.suiseiFirstAttackWaitTime = 0.3f;
		mDuelTime.suiseiAttack1WaitTime = 4.3f;

		//--skill
		mDuelTime.skillAttackSWaitTime = 0.866f;
		mDuelTime.skillFirstAttackWaitTime = 0.3f;
		mDuelTime.skillAttack1WaitTime = 1.4f;
	}
}
