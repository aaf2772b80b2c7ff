/*
 * Configures an NGDuelUnit variant with mMyReach 1.0. fillDuleTime writes a new DuelTime, then
 * base.Initialize is stepped and each yielded value forwarded; no path name is set and no prefab
 * is loaded.
 */
using UnityEngine;
using System.Collections;

public class Mons012Buturi : NGDuelUnit
{

    public Mons012Buturi()
    {
    }
    
    public override IEnumerator Initialize(unitInfomation ui)
    {
        // Must precede the base step, so that step already sees this unit's mDuelTime and
        // mMyReach.
        fillDuleTime();
        
        IEnumerator baseInit = base.Initialize(ui);
        while (baseInit.MoveNext())
        {
            yield return baseInit.Current;
        }
    }
    
    private void fillDuleTime()
    {
        // Replacing the instance means no timing from an earlier DuelTime survives a second call.
        mDuelTime = new DuelTime();
        
        mMyReach = 1.0f;
        
        mDuelTime.runSpeed = 2f;
        mDuelTime.runEaseType = "easeInQuad";
        
        mDuelTime.attackBeginOffsetTime = 0.3f;
        
        mDuelTime.attack1ForwardDistance = 1.0f;
        mDuelTime.attack1ForwardSpeed = 2.0f;
        mDuelTime.attack1ForwardEaseType = "linear";
        mDuelTime.attack1ForwardKnockBack = 1.0f;
        
        // All three attacks share a window from 0.3 to 1.3, a span of 1.0; only forward distance
        // differs between them.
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
