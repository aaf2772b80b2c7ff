/*
 * Configures an NGDuelUnit variant with mMyReach 9.0. Timing is filled, base.Initialize is
 * stepped, and loadMadanPrefab runs afterwards only when mMagicBullet is non-null; attackSubEffect
 * waits on madanWeaponAttackSubEffect.
 */
using UnityEngine;
using System.Collections;

public class Mons015Mahou : NGDuelUnit
{
    public Mons015Mahou()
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
        
        // Read after the base step has completed; if it is null, Initialize ends without the extra
        // load.
        if (mMagicBullet != null)
        {
            // Forwarding the load's yielded values keeps the caller waiting until the prefab step
            // has finished too.
            IEnumerator madanLoad = loadMadanPrefab();
            while (madanLoad.MoveNext())
            {
                yield return madanLoad.Current;
            }
        }
    }
    
    protected override IEnumerator attackSubEffect(float wait = 0.0f)
    {
        // The delay is passed on unchanged, and yielding the started coroutine holds the caller
        // until it ends.
        yield return StartCoroutine(madanWeaponAttackSubEffect(wait));
    }
    
    private void fillDuleTime()
    {
        mDuelTime = new DuelTime();

        mMyReach = 9.0f;

        mDuelTime.runSpeed = 1f;
        mDuelTime.runEaseType = "easeInQuad";
        
        mDuelTime.attackBeginOffsetTime = 0.3f;
        
        // Attack 1 has no forward distance at speed 1.0, while attack 2 moves 1.5 at 2.0.
        mDuelTime.attack1ForwardDistance = 0.0f;
        mDuelTime.attack1ForwardSpeed = 1.0f;
        mDuelTime.attack1ForwardEaseType = "linear";
        mDuelTime.attack1ForwardKnockBack = 1.0f;
        
        mDuelTime.attack1MoveStartTime = 0.3f;
        mDuelTime.attack1MoveEndTime = 1.3f;
        
        
        mDuelTime.attack2ForwardDistance = 1.5f;
        mDuelTime.attack2ForwardSpeed = 2.0f;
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
