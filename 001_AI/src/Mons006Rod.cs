using UnityEngine;
using System.Collections;

public class Mons006Rod : NGDuelUnit
{
	public override IEnumerator Initialize(unitInfomation ui)
	{
		fillDuleTime();
		
		IEnumerator init = base.Initialize(ui);
		while(init.MoveNext())
		{
			yield return init.Current;
		}
		
		// Checked after the base coroutine has finished, so it sees mMagicBullet as it stands
		// then; a null value skips the load.
		if(null != mMagicBullet)
		{
			IEnumerator loader = loadMadanPrefab();
			while(loader.MoveNext())
			{
				yield return loader.Current;
			}
		}
	}
	
	protected override IEnumerator attackSubEffect(float wait = 0)
	{
		yield return StartCoroutine(madanWeaponAttackSubEffect(wait));
	}

	private void fillDuleTime()
	{
		// Only reach, movement and suiseiAttack1WaitTime are set, so the other wait fields keep
		// what a fresh DuelTime holds.
		mDuelTime = new DuelTime();
		mMyReach = 9f;
		
		mDuelTime.runSpeed = 1f;
		mDuelTime.runEaseType = "easeInQuad";

		// An attack-begin offset of 1, far above the 0.05 to 0.3 used by the other units here.
		mDuelTime.attackBeginOffsetTime = 1f;

		mDuelTime.attack1ForwardDistance = 1f;
		mDuelTime.attack1ForwardSpeed = 1f;
		mDuelTime.attack1ForwardEaseType = "linear";
		mDuelTime.attack1ForwardKnockBack = 0;
		mDuelTime.attack1MoveStartTime = 0.3f;
		mDuelTime.attack1MoveEndTime = 1.3f;

		mDuelTime.attack2ForwardDistance = 1f;
		mDuelTime.attack2ForwardSpeed = 1f;
		mDuelTime.attack2ForwardEaseType = "linear";
		mDuelTime.attack2ForwardKnockBack = 0;
		mDuelTime.attack2MoveStartTime = 0.3f;
		mDuelTime.attack2MoveEndTime = 1.3f;

		mDuelTime.attackSForwardDistance = 2f;
		mDuelTime.attackSForwardSpeed = 2f;
		mDuelTime.attackSForwardEaseType = "easeOutQuad";
		mDuelTime.attackSForwardKnockBack = 0;
		mDuelTime.attackSMoveStartTime = 0.3f;
		mDuelTime.attackSMoveEndTime = 1.3f;

		mDuelTime.suiseiAttack1WaitTime = 3.8f;
	}
}
