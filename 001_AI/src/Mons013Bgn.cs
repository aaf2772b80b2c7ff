/*
 * Configures an NGDuelUnit variant with mMyReach 9.0 that always loads the "ef324_bow_bullet"
 * weapon prefab, then steps base.Initialize. attackSubEffect waits on arrowAttackSubEffect.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// ef324_bow_bullet
/// </summary>
public class Mons013Bgn : NGDuelUnit
{
    public Mons013Bgn()
    {
    }
    
    public override IEnumerator Initialize(unitInfomation ui)
    {
        fillDuleTime();
        
        // There is no range check: the prefab is loaded for every ui, and its yielded values are
        // forwarded before the base step begins.
        IEnumerator weaponLoad = loadMissileWeaponPrefab("ef324_bow_bullet");
        while (weaponLoad.MoveNext())
        {
            yield return weaponLoad.Current;
        }
        IEnumerator baseInit = base.Initialize(ui);
        while (baseInit.MoveNext())
        {
            yield return baseInit.Current;
        }
    }
    
    protected override IEnumerator attackSubEffect(float wait = 0.0f)
    {
        // The started coroutine is yielded, so the caller resumes only once arrowAttackSubEffect
        // has finished; wait goes through unchanged.
        yield return StartCoroutine(arrowAttackSubEffect(wait));
    }

    private void fillDuleTime()
    {
        mDuelTime = new DuelTime();

        mMyReach = 9.0f;

        mDuelTime.runSpeed = 1f;
        mDuelTime.runEaseType = "linear";
        
        mDuelTime.attackBeginOffsetTime = 0.3f;
        
        // Attack 1 has no forward distance but a speed of 1.0; attack 2 moves 1.5 at speed 2.0.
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
        
        // All three move windows run from 0.3 to 1.3, a span of 1.0.
        mDuelTime.attackSMoveStartTime = 0.3f;
        mDuelTime.attackSMoveEndTime = 1.3f;
    }

}
