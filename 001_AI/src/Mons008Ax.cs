using UnityEngine;
using System.Collections;

public class Mons008Ax : NGDuelUnit
{
	public override IEnumerator Initialize(unitInfomation ui)
	{
		fillDuleTime();
		
		// A range of 1 or less skips the load and goes straight to base initialization.
		if(1 < ui.range)
		{
			IEnumerator loader = loadMissileWeaponPrefab("ef325_axe_bullet");
			while(loader.MoveNext())
			{
				yield return loader.Current;
			}
		}
		IEnumerator init = base.Initialize(ui);
		while(init.MoveNext())
		{
			yield return init.Current;
		}
	}
	
	protected override IEnumerator attackSubEffect(float wait = 0)
	{
		yield return StartCoroutine(missileWeaponAttackSubEffect(wait));
	}

	private void fillDuleTime()
	{
		// Only run, attack-begin and attack movement fields are set, so the wait-time and return
		// fields keep a fresh DuelTime's values. These DuelTime values match Mons004Bow's, while
		// reach is 1 instead of 9.
		mDuelTime = new DuelTime();
		mMyReach = 1f;
		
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
