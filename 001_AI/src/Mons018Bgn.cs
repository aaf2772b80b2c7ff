/*
 * Configures an NGDuelUnit variant with mMyReach 9.0 that loads the "ef324_bow_bullet" missile
 * weapon prefab for every ui before stepping base.Initialize. It routes attackSubEffect to
 * arrowAttackSubEffect.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// ef324_bow_bullet
/// </summary>
public class Mons018Bgn : NGDuelUnit
{
    public Mons018Bgn()
    {
    }
    
    public override IEnumerator Initialize(unitInfomation ui)
    {
        fillDuleTime();
        
        // There is no range test here: the load always runs and finishes before the base step.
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
        // Holds the caller until arrowAttackSubEffect ends, passing wait unchanged.
        yield return StartCoroutine(arrowAttackSubEffect(wait));
    }
    
    private void fillDuleTime()
    {
        mDuelTime = new DuelTime();

        mMyReach = 9.0f;

        mDuelTime.runSpeed = 1f;
        mDuelTime.runEaseType = "linear";
        
        mDuelTime.attackBeginOffsetTime = 0.3f;
        
        // Attack 1 has both distance and speed at 0, where Mons013Bgn uses speed 1.0; every other
        // value matches that unit.
        mDuelTime.attack1ForwardDistance = 0.0f;
        mDuelTime.attack1ForwardSpeed = 0.0f;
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
        
        // All three move windows run from 0.3 to 1.3.
        mDuelTime.attackSMoveStartTime = 0.3f;
        mDuelTime.attackSMoveEndTime = 1.3f;
    }

}
