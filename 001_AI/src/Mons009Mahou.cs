/*
 * Configures one NGDuelUnit variant. Initialize fills mDuelTime and mMyReach, drives the base
 * setup, then runs loadMadanPrefab when mMagicBullet is set. Every yielded value is forwarded, so
 * the caller waits on each step in turn.
 */
using UnityEngine;
using System.Collections;

public class Mons009Mahou : NGDuelUnit
{

    public Mons009Mahou()
    {
    }
    
    public override IEnumerator Initialize(unitInfomation ui)
    {
        // Runs first, so mDuelTime and mMyReach already hold this unit's values while
        // base.Initialize runs.
        fillDuleTime();

        IEnumerator baseInit = base.Initialize(ui);
        // Stepping the base enumerator by hand keeps it inside this coroutine, so the load below
        // waits until it finishes.
        while (baseInit.MoveNext())
        {
            yield return baseInit.Current;
        }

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
       // Yielding the started coroutine makes the caller wait until the effect ends; wait passes
       // through unchanged and is 0 by default.
       yield return StartCoroutine(madanWeaponAttackSubEffect(wait));
    }

    private void fillDuleTime()
    {
        // A fresh DuelTime replaces any earlier one, so fields not assigned below keep a new
        // instance's values.
        mDuelTime = new DuelTime();

        mMyReach = 9.0f;

        mDuelTime.runSpeed = 2f;
        mDuelTime.runEaseType = "easeInQuad";
        
        mDuelTime.attackBeginOffsetTime = 0.3f;
        
        mDuelTime.attack1ForwardDistance = 0.0f;
        mDuelTime.attack1ForwardSpeed = 0.0f;
        mDuelTime.attack1ForwardEaseType = "linear";
        mDuelTime.attack1ForwardKnockBack = 1.0f;
        
        mDuelTime.attack1MoveStartTime = 0.3f;
        mDuelTime.attack1MoveEndTime = 1.3f;
        
        
        mDuelTime.attack2ForwardDistance = 0.0f;
        mDuelTime.attack2ForwardSpeed = 0.0f;
        mDuelTime.attack2ForwardEaseType = "linear";
        mDuelTime.attack2ForwardKnockBack = 1.0f;
        
        mDuelTime.attack2MoveStartTime = 0.3f;
        mDuelTime.attack2MoveEndTime = 1.3f;
        
        
        mDuelTime.attackSForwardDistance = 2.0f;
        mDuelTime.attackSForwardSpeed = 2.0f;
        mDuelTime.attackSForwardEaseType = "easeOutQuad";
        mDuelTime.attackSForwardKnockBack = 1.0f;
        
        mDuelTime.attackSMoveStartTime = 0.3f;
        mDuelTime.attackSMoveEndTime = 1.3f;
    }
    
}
