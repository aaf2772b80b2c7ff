/*
 * Configures an NGDuelUnit variant whose Initialize fills timing values, loads a missile weapon
 * prefab only for ranges above 1, then steps base.Initialize. attackSubEffect waits on
 * missileWeaponAttackSubEffect.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// ef325_axe_bullet
/// </summary>
public class Mons013Ax : NGDuelUnit
{

    public Mons013Ax()
    {
    }
    
    public override IEnumerator Initialize(unitInfomation ui)
    {
        fillDuleTime();

        // The comparison is strict: a range of 2 loads the prefab, while 1 or less skips it and
        // goes straight to the base step.
        if (ui.range > 1)
        {
            // The load finishes before base.Initialize starts, since both are stepped in sequence
            // within this coroutine.
            IEnumerator weaponLoad = loadMissileWeaponPrefab("ef325_axe_bullet");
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
        yield return StartCoroutine(missileWeaponAttackSubEffect(wait));
    }

    private void fillDuleTime()
    {
        mDuelTime = new DuelTime();

        mMyReach = 0.5f;

        mDuelTime.runSpeed = 5f;
        mDuelTime.runEaseType = "linear";
        
        // This is the smallest begin offset among these units; all the others use 0.3.
        mDuelTime.attackBeginOffsetTime = 0.05f;
        
        mDuelTime.attack1ForwardDistance = 1.0f;
        mDuelTime.attack1ForwardSpeed = 2.0f;
        mDuelTime.attack1ForwardEaseType = "linear";
        // Knock-back is 0.3 for attacks 1 and 2, against 1.0 for the S attack.
        mDuelTime.attack1ForwardKnockBack = 0.3f;
        
        mDuelTime.attack1MoveStartTime = 0.3f;
        mDuelTime.attack1MoveEndTime = 1.3f;
        
        
        mDuelTime.attack2ForwardDistance = 0.5f;
        mDuelTime.attack2ForwardSpeed = 2.0f;
        mDuelTime.attack2ForwardEaseType = "linear";
        mDuelTime.attack2ForwardKnockBack = 0.3f;
        
        mDuelTime.attack2MoveStartTime = 0.3f;
        mDuelTime.attack2MoveEndTime = 1.3f;
        
        
        mDuelTime.attackSForwardDistance = 2.0f;
        mDuelTime.attackSForwardSpeed = 2.0f;
        mDuelTime.attackSForwardEaseType = "easeOutQuad";
        mDuelTime.attackSForwardKnockBack = 1.0f;
        
        // The S window starts at 0.8 and ends at 1.3, a span of 0.5, which is half that of attacks
        // 1 and 2.
        mDuelTime.attackSMoveStartTime = 0.8f;
        mDuelTime.attackSMoveEndTime = 1.3f;
    }

}
