/*
 * Sets up a gun unit. Initialize fills the timing table, loads armor only when the unit's
 * equip_model_name is non-null, runs the base initialization, and then loads the magic bullet
 * prefab if mMagicBullet is set, forwarding nested yields so each step ends before the next. Its
 * timing table matches that of Unit16SogekiheiGun.
 */
using UnityEngine;
using System.Collections;

//18.銃兵
public class Unit18JuheiBuz : NGDuelUnit{ // ブズ
	
	GameObject madanPrefab = null;
	Transform muzzle = null;
	
	public override IEnumerator Initialize(unitInfomation ui) {

		fillDuleTime();

		// A null equip_model_name skips the armor load and goes straight to base setup.
		if (ui.bu.unit.equip_model_name != null)
		{
			IEnumerator equip = loadEquip(ui.bu.unit);
			while (equip.MoveNext())
			{
				yield return equip.Current;
			}
		}

		IEnumerator init = base.Initialize(ui);
		while (init.MoveNext())
		{
			yield return init.Current;
		}
		
		// This runs after base.Initialize, so the null check in loadMadan sees the state base
		// setup left behind.
		IEnumerator madan = loadMadan();
		while (madan.MoveNext())
		{
			yield return madan.Current;
		}
	}
	
	protected override IEnumerator attackSubEffect(float wait = 0)
	{
		yield return StartCoroutine(madanWeaponAttackSubEffect(wait));
		// After the sub-effect finishes, this waits one more frame before the coroutine ends.
		yield return null;

    }
	
	IEnumerator loadEquip(MasterDataTable.UnitUnit unit)
	{
		// Waits for loadArmor to complete for the given unit row.
		yield return StartCoroutine(loadArmor(unit));
	}
	
	IEnumerator loadMadan() {
		if (mMagicBullet != null)
		{
			yield return StartCoroutine(loadMadanPrefab());
		}
	}	
	
	void fillDuleTime()
	{
		mDuelTime = new DuelTime();
		mMyReach = 9.0f;
		mDuelTime.runSpeed = 2f;
		mDuelTime.runEaseType = "easeInQuad";
		mDuelTime.attackBeginOffsetTime = 0.3f;
		
		// 攻撃1
		mDuelTime.attack1ForwardDistance = 1.0f;
		mDuelTime.attack1ForwardSpeed = 2f;
		mDuelTime.attack1ForwardEaseType = "linear";
		mDuelTime.attack1ForwardKnockBack = 1f;
		
		mDuelTime.attack1MoveStartTime = 0.3f;
		mDuelTime.attack1MoveEndTime = 1.3f;
		
		// 攻撃2
		mDuelTime.attack2ForwardDistance = 1.5f;
		mDuelTime.attack2ForwardSpeed = 2f;
		mDuelTime.attack2ForwardEaseType = "linear";
		mDuelTime.attack2ForwardKnockBack = 1f;
		
		mDuelTime.attack2MoveStartTime = 0.3f;
		mDuelTime.attack2MoveEndTime = 1.3f;
		
		// 攻撃S
		mDuelTime.attackSForwardDistance = 2f;
		mDuelTime.attackSForwardSpeed = 2f;
		mDuelTime.attackSForwardEaseType = "easeOutQuad";
		mDuelTime.attackSForwardKnockBack = 1f;
		
		mDuelTime.attackSMoveStartTime = 0.3f;
		mDuelTime.attackSMoveEndTime = 1.3f;
		
		// 攻撃間の硬直時間(攻撃が２回以上ある時に使用）
		mDuelTime.attackWaitTime1 = 0.3f;
		mDuelTime.attackWaitTime2 = 4.0f;
		
		// カットイン攻撃の時
		mDuelTime.criticalCutinWaitTime = 1.5f;
		mDuelTime.attackWaitTimeCritical = 4.0f;
		
		// 固有スキル攻撃の吹っ飛ばし時間
		mDuelTime.koyuSkillWaitTime = 10.0f;
		
		// 推奨の時の攻撃時間
		mDuelTime.suiseiAttackSWaitTime = 0.866f;
		mDuelTime.suiseiFirstAttackWaitTime = 0.3f;
		mDuelTime.suiseiAttack1WaitTime = 5.5f;
		
		// 固有スキル内で呼ぶ攻撃の時
		mDuelTime.skillAttackSWaitTime = 0.866f;
		mDuelTime.skillFirstAttackWaitTime = 0.3f;
		mDuelTime.skillAttack1WaitTime = 5.5f;

	}

}
