/*
 * Configures an NGDuelUnit variant that sets timing, mCriticalPathName and, for ranges above 1,
 * the "ef325_axe_bullet" missile prefab before stepping base.Initialize. It replaces moveToAttack
 * with flyToAttack and attackSubEffect with missileWeaponAttackSubEffect.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// ef325_axe_bullet
/// </summary>
public class Mons014Ax : NGDuelUnit
{

    public Mons014Ax()
    {
    }
    
    public override IEnumerator Initialize(unitInfomation ui)
    {
        fillDuleTime();

        // Set before base.Initialize runs, alongside the timing values.
        mCriticalPathName = "path_after_attack_enemy_step";

        // A range of 2 loads the prefab first, while 1 or less skips it; the base step follows in
        // both cases.
        if (ui.range > 1)
        {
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
    
    protected override float moveToAttack(GameObject target)
    {
        // Returns whatever flyToAttack gives for the same target, in place of the base movement
        // result.
        return flyToAttack(target);
    }
    
    private void fillDuleTime()
    {
        mDuelTime = new DuelTime();

        mMyReach = 1.0f;

        // Run speed 10 on an easeInQuad curve is the highest run speed among these units.
        mDuelTime.runSpeed = 10f;
        mDuelTime.runEaseType = "easeInQuad";
        
        mDuelTime.attackBeginOffsetTime = 0.3f;
        
        // Mons013Ax uses the same prefab, but this unit keeps reach 1.0, offset 0.3 and knock-back
        // 1.0.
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
