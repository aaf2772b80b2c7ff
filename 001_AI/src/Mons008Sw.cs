using UnityEngine;
using System.Collections;

public class Mons008Sw : NGDuelUnit
{
	public override IEnumerator Initialize(unitInfomation ui)
	{
		fillDuleTime();
		IEnumerator init = base.Initialize(ui);
		while(init.MoveNext())
		{
			yield return init.Current;
		}
	}

	private void fillDuleTime()
	{
		// Only movement fields are set, so the wait-time fields keep a fresh DuelTime's values.
		mDuelTime = new DuelTime();
		mMyReach = 1f;
		
		mDuelTime.runSpeed = 4f;
		mDuelTime.runEaseType = "linear";

		mDuelTime.attackBeginOffsetTime = 0.3f;


		mDuelTime.attack1ForwardDistance = 1f;
		mDuelTime.attack1ForwardSpeed = 2f;
		mDuelTime.attack1ForwardEaseType = "linear";
		mDuelTime.attack1ForwardKnockBack = 1f;
		mDuelTime.attack1MoveStartTime = 0.3f;
		mDuelTime.attack1MoveEndTime = 1.3f;

		mDuelTime.attack2ForwardDistance = 1f;
		mDuelTime.attack2ForwardSpeed = 2f;
		mDuelTime.attack2ForwardEaseType = "linear";
		mDuelTime.attack2ForwardKnockBack = 1f;
		mDuelTime.attack2MoveStartTime = 0.3f;
		mDuelTime.attack2MoveEndTime = 1.3f;

		mDuelTime.attackSForwardDistance = 1f;
		mDuelTime.attackSForwardSpeed = 2f;
		mDuelTime.attackSForwardEaseType = "easeOutQuad";
		mDuelTime.attackSForwardKnockBack = 1f;
		// These match Mons008Spear's values except that the special attack moves from 0 to 1
		// instead of 0.3 to 1.3, the same 1.0 window.
		mDuelTime.attackSMoveStartTime = 0f;
		mDuelTime.attackSMoveEndTime = 1f;
	}
}
