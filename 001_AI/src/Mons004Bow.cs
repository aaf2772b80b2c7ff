using UnityEngine;
using System.Collections;

public class Mons004Bow : NGDuelUnit
{
	public override IEnumerator Initialize(unitInfomation ui)
	{
		// Must run before base.Initialize so the timing values exist when the base coroutine
		// starts.
		fillDuleTime();
		IEnumerator loader = loadMissileWeaponPrefab("ef324_bow_bullet");
		while(loader.MoveNext())
		{
			yield return loader.Current;
		}
		IEnumerator init = base.Initialize(ui);
		while(init.MoveNext())
		{
			yield return init.Current;
		}
	}
	
	protected override IEnumerator attackSubEffect(float wait = 0)
	{
		yield return StartCoroutine(arrowAttackSubEffect(wait));
	}

	private void fillDuleTime()
	{
		// Only run, attack-begin and the three attack movement groups are set here, so the
		// wait-time and return fields keep what a fresh DuelTime holds.
		mDuelTime = new DuelTime();
		mMyReach = 9f;
		
		mDuelTime.runSpeed = 4f;
		mDuelTime.runEaseType = "linear";

		mDuelTime.attackBeginOffsetTime = 0.05f;


		mDuelTime.attack1ForwardDistance = 1f;
		mDuelTime.attack1ForwardSpeed = 2f;
		mDuelTime.attack1ForwardEaseType = "linear";
		mDuelTime.attack1ForwardKnockBack = 1f;
		mDuelTime.attack1MoveStartTime = 0.3f;
		mDuelTime.attack1MoveEndTime = 1.3f;

		mDuelTime.attack2ForwardDistance = 0.5f;
		mDuelTime.attack2ForwardSpeed = 2f;
		mDuelTime.attack2ForwardEaseType = "linear";
		mDuelTime.attack2ForwardKnockBack = 1f;
		// Attack 2 starts moving later than attack 1, at 0.8 against 0.3, so its window to 1.3 is
		// 0.5 instead of 1.0.
		mDuelTime.attack2MoveStartTime = 0.8f;
		mDuelTime.attack2MoveEndTime = 1.3f;

		mDuelTime.attackSForwardDistance = 0.8f;
		mDuelTime.attackSForwardSpeed = 2f;
		mDuelTime.attackSForwardEaseType = "easeOutQuad";
		mDuelTime.attackSForwardKnockBack = 1f;
		mDuelTime.attackSMoveStartTime = 0f;
		mDuelTime.attackSMoveEndTime = 1f;
	}
}
