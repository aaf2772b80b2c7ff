/*
 * Configures one NGDuelUnit variant. Timing values are filled, base.Initialize is driven step by
 * step, and loadMadanPrefab follows only if mMagicBullet is non-null; attackSubEffect waits on
 * madanWeaponAttackSubEffect.
 */
using UnityEngine;
using System.Collections;

public class Mons010Rod : NGDuelUnit
{
    public Mons010Rod()
    {
    }

    public override IEnumerator Initialize(unitInfomation ui)
    {
        fillDuleTime();

        IEnumerator baseInit = base.Initialize(ui);
        while (baseInit.MoveNext())
        {
            yield return baseInit.Current;
        }

        // Tested after the base step has finished; a null mMagicBullet ends Initialize without
        // loading.
        if (mMagicBullet != null)
        {
            IEnumerator madanLoad = loadMadanPrefab();
            while (madanLoad.MoveNext())
            {
                yield return madanLoad.Current;
            }
        }
    }

    protected override IEnumerator attackSubEffect(float wait = 0.0f)
    {
        // StartCoroutine plus yield makes the caller wait for the whole effect, with wait passed
        // unchanged.
        yield return StartCoroutine(madanWeaponAttackSubEffect(wait));
    }

    private void fillDuleTime()
    {
        mDuelTime = new DuelTime();

        mMyReach = 9.0f;

        mDuelTime.runSpeed = 1f;
        mDuelTime.runEaseType = "easeInQuad";

        mDuelTime.attackBeginOffsetTime = 0.3f;

        mDuelTime.attack1ForwardDistance = 0.0f;
        // Attacks 1 and 2 pair a forward distance of 0 with a speed of 2.0.
        mDuelTime.attack1ForwardSpeed = 2.0f;
        mDuelTime.attack1ForwardEaseType = "linear";
        mDuelTime.attack1ForwardKnockBack = 1.0f;

        // Attacks 1 and 2 use a window from 0.0 to 0.5, half the 1.0 span (0.3 to 1.3) that the S
        // attack keeps.
        mDuelTime.attack1MoveStartTime = 0.0f;
        mDuelTime.attack1MoveEndTime = 0.5f;


        mDuelTime.attack2ForwardDistance = 0.0f;
        mDuelTime.attack2ForwardSpeed = 2.0f;
        mDuelTime.attack2ForwardEaseType = "linear";
        mDuelTime.attack2ForwardKnockBack = 1.0f;

        mDuelTime.attack2MoveStartTime = 0.0f;
        mDuelTime.attack2MoveEndTime = 0.5f;


        mDuelTime.attackSForwardDistance = 0.0f;
        mDuelTime.attackSForwardSpeed = 2.0f;
        mDuelTime.attackSForwardEaseType = "easeOutQuad";
        mDuelTime.attackSForwardKnockBack = 1.0f;

        mDuelTime.attackSMoveStartTime = 0.3f;
        mDuelTime.attackSMoveEndTime = 1.3f;

        // Of all the units in these files, only this one assigns suiseiAttack1WaitTime, here to 3.
        mDuelTime.suiseiAttack1WaitTime = 3f;
    }

}
