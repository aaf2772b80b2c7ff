/*
 * Configures an NGDuelUnit variant with mMyReach 1.0 that sets mDuelTime and mCriticalPathName and
 * then drives base.Initialize. It loads no extra prefab and keeps the base attackSubEffect.
 */
using UnityEngine;
using System.Collections;

public class Mons011Buturi : NGDuelUnit
{

    public Mons011Buturi()
    {
    }
    
    public override IEnumerator Initialize(unitInfomation ui)
    {
        fillDuleTime();
        // Assigned before base.Initialize is stepped, so the value is already in place for the
        // whole base step.
        mCriticalPathName = "path_after_attack_enemy";
        IEnumerator baseInit = base.Initialize(ui);
        // Each value the base enumerator yields is passed out, so the caller waits exactly as long
        // as the base setup.
        while (baseInit.MoveNext())
        {
            yield return baseInit.Current;
        }
    }

    private void fillDuleTime()
    {
        mDuelTime = new DuelTime();

        mMyReach = 1.0f;

        mDuelTime.runSpeed = 2f;
        mDuelTime.runEaseType = "easeInQuad";
        
        mDuelTime.attackBeginOffsetTime = 0.3f;
        
        // Forward distance grows by attack: 1.0 for attack 1, 1.5 for attack 2 and 2.0 for S, all
        // at speed 2.0.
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
