/*
 * Configures an NGDuelUnit variant with mMyReach 1.0. When ui.range is above 1 it loads the
 * "ef326_spear_bullet" missile weapon prefab before base.Initialize, and it routes attackSubEffect
 * to missileWeaponAttackSubEffect.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// ef326_spear_bullet
/// </summary>
public class Mons013Spear : NGDuelUnit
{
    public Mons013Spear()
    {
    }
    
    public override IEnumerator Initialize(unitInfomation ui)
    {
        fillDuleTime();
        
        // A range of 1 or less skips the load; the base step runs either way.
        if (ui.range > 1)
        {
            IEnumerator weaponLoad = loadMissileWeaponPrefab("ef326_spear_bullet");
            while (weaponLoad.MoveNext())
            {
                yield return weaponLoad.Current;
            }
        }

        IEnumerator baseInit = base.Initialize(ui);
        while (baseInit.MoveNext())
        {
            yield return baseInit.Current;
        }
    }
    
    protected override IEnumerator attackSubEffect(float wait = 0.0f)
    {
        // Yielding the started coroutine blocks the caller until missileWeaponAttackSubEffect
        // completes; wait is passed as given.
        yield return StartCoroutine(missileWeaponAttackSubEffect(wait));
    }

    private void fillDuleTime()
    {
        mDuelTime = new DuelTime();

        mMyReach = 1.0f;

        mDuelTime.runSpeed = 5f;
        mDuelTime.runEaseType = "linear";
        
        mDuelTime.attackBeginOffsetTime = 0.3f;
        
        // Forward distances are 0.8, 1.3 and 1.0 for attacks 1, 2 and S, so attack 2 moves
        // furthest.
        mDuelTime.attack1ForwardDistance = 0.8f;
        mDuelTime.attack1ForwardSpeed = 2.0f;
        mDuelTime.attack1ForwardEaseType = "linear";
        mDuelTime.attack1ForwardKnockBack = 1.0f;
        
        mDuelTime.attack1MoveStartTime = 0.3f;
        mDuelTime.attack1MoveEndTime = 1.3f;
        
        mDuelTime.attack2ForwardDistance = 1.3f;
        mDuelTime.attack2ForwardSpeed = 2.0f;
        mDuelTime.attack2ForwardEaseType = "linear";
        mDuelTime.attack2ForwardKnockBack = 1.0f;
        
        mDuelTime.attack2MoveStartTime = 0.3f;
        mDuelTime.attack2MoveEndTime = 1.3f;
        
        mDuelTime.attackSForwardDistance = 1.0f;
        mDuelTime.attackSForwardSpeed = 2.0f;
        mDuelTime.attackSForwardEaseType = "easeOutQuad";
        mDuelTime.attackSForwardKnockBack = 1.0f;
        
        // S starts moving at 0.8 and stops at 1.3, giving a 0.5 window against 1.0 for the other
        // two attacks.
        mDuelTime.attackSMoveStartTime = 0.8f;
        mDuelTime.attackSMoveEndTime = 1.3f;
    }

}
