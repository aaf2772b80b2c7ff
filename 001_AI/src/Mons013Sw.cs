/*
 * Configures an NGDuelUnit variant with mMyReach 1.0 and run speed 5. fillDuleTime writes its
 * timing, then base.Initialize is stepped with each yielded value forwarded; it loads no prefab
 * and overrides no attack effect.
 */
using UnityEngine;
using System.Collections;

public class Mons013Sw : NGDuelUnit
{
    public Mons013Sw()
    {
    }
    
    public override IEnumerator Initialize(unitInfomation ui)
    {
        // Must come before the base step, so mDuelTime and mMyReach are set while it runs.
        fillDuleTime();
        
        IEnumerator baseInit = base.Initialize(ui);
        while (baseInit.MoveNext())
        {
            yield return baseInit.Current;
        }
    }
    
    private void fillDuleTime()
    {
        mDuelTime = new DuelTime();

        mMyReach = 1.0f;

        mDuelTime.runSpeed = 5f;
        mDuelTime.runEaseType = "linear";
        
        mDuelTime.attackBeginOffsetTime = 0.3f;
        
        // Distances step up through 1.0, 1.5 and 2.0 across attacks 1, 2 and S, all at speed 2.0.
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
        
        // Only S starts late, at 0.8, leaving 0.5 until the 1.3 end.
        mDuelTime.attackSMoveStartTime = 0.8f;
        mDuelTime.attackSMoveEndTime = 1.3f;
    }

}
