/*
 * Configures an NGDuelUnit variant with mMyReach 1.0. It follows base.Initialize with
 * loadMadanPrefab when mMagicBullet is set, and sends attackSubEffect to
 * madanWeaponAttackSubEffect.
 */
using UnityEngine;
using System.Collections;

public class Mons016Buresu : NGDuelUnit
{
    public Mons016Buresu()
    {
    }
    
    public override IEnumerator Initialize(unitInfomation ui)
    {
        // Timing is written first, so the base step already has this unit's mDuelTime and reach.
        fillDuleTime();
        
        IEnumerator baseInit = base.Initialize(ui);
        while (baseInit.MoveNext())
        {
            yield return baseInit.Current;
        }
        
        // A null mMagicBullet, as seen after base initialization, skips the load.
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
        // The caller waits for the whole effect; wait defaults to 0.
        yield return StartCoroutine(madanWeaponAttackSubEffect(wait));
    }
    
    private void fillDuleTime()
    {
        mDuelTime = new DuelTime();

        // Reach is 1.0 with run speed 2, whereas Mons015Mahou has the same load flow but a reach
        // of 9.0.
        mMyReach = 1.0f;

        mDuelTime.runSpeed = 2f;
        mDuelTime.runEaseType = "easeInQuad";
        
        mDuelTime.attackBeginOffsetTime = 0.3f;
        
        // Distances step up through 1.0, 1.5 and 2.0 across attacks 1, 2 and S, each at speed 2.0.
        mDuelTime.attack1ForwardDistance = 1.0f;
        mDuelTime.attack1ForwardSpeed = 2.0f;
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
