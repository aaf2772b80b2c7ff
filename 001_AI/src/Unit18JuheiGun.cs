using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Duel unit that loads armor equipment and uses the magic-bullet effect as its attack sub-effect.
/// </summary>
public class Unit18JuheiGun : NGDuelUnit
{
    private GameObject madanPrefab;
    private Transform muzzle;

    public Unit18JuheiGun()
    {
    }

    /// <summary>
    /// The order matters: timings first, then equipment, then the base setup, then the magic
    /// bullet. Each inner enumerator is stepped by hand and its yields passed on, so the caller
    /// sees a single coroutine.
    /// </summary>
    public override global::System.Collections.IEnumerator Initialize(unitInfomation ui)
    {
        fillDuleTime();

        // Units with no equipment model name skip the armor load entirely.
        if (ui.bu.unit.equip_model_name != null)
        {
            var equip = loadEquip(ui.bu.unit);
            while (equip.MoveNext())
            {
                yield return equip.Current;
            }
        }

        // loadMadan runs after this and reads mMagicBullet at that point.
        var init = base.Initialize(ui);
        while (init.MoveNext())
        {
            yield return init.Current;
        }

        // 魔弾
        var madan = loadMadan();
        while (madan.MoveNext())
        {
            yield return madan.Current;
        }
    }

    /// <summary>
    /// The attack does not finish until the magic-bullet effect coroutine has completed.
    /// </summary>
    protected override System.Collections.IEnumerator attackSubEffect(float wait = 0f)
    {
        yield return StartCoroutine(madanWeaponAttackSubEffect(wait));
    }

    private System.Collections.IEnumerator loadEquip(MasterDataTable.UnitUnit unit)
    {
        yield return StartCoroutine(loadArmor(unit));
    }

    private System.Collections.IEnumerator loadMadan()
    {
        // With no magic bullet this ends without yielding, so Initialize moves straight on.
        if (mMagicBullet == null)
        {
            yield break;
        }

        yield return StartCoroutine(loadMadanPrefab());
    }

    /// <summary>
    /// Builds a fresh DuelTime on each call, so any field not set here keeps the DuelTime default.
    /// Unlike Unit20Shudousi and Unit23Souryo, this leaves waitTimeOfMoveOrigPos, bsSpeed and
    /// bsDelay unset and uses 5.5 rather than 4.5 for skillAttack1WaitTime. Each knockback move
    /// runs from 0.30 to 1.30, which is 1.0 second.
    /// </summary>
    private void fillDuleTime()
    {
        mDuelTime = new DuelTime();
        // 相手からの最大射程距離
        mMyReach = 9f;
        // 移動速度
        mDuelTime.runSpeed = 2.00f;
        // 移動イージング
        mDuelTime.runEaseType = "easeInQuad";
        // 攻撃開始 攻撃オフセット時間
        mDuelTime.attackBeginOffsetTime = 0.30f;
        // 討伐やられ 攻撃吹き飛び移動距離
        mDuelTime.attack1ForwardDistance = 1f;
        // 討伐やられ 攻撃吹き飛びスピード
        mDuelTime.attack1ForwardSpeed = 2f;
        // 討伐やられ 攻撃吹き飛びイージング
        mDuelTime.attack1ForwardEaseType = "linear";
        // 討伐やられ 吹き飛びノックバック
        mDuelTime.attack1ForwardKnockBack = 1f;
        // 討伐やられ 攻撃移動開始時間
        mDuelTime.attack1MoveStartTime = 0.30f;
        // 討伐やられ 攻撃移動終了時間
        mDuelTime.attack1MoveEndTime = 1.30f;
        // やられ 攻撃吹き飛び移動距離
        mDuelTime.attack2ForwardDistance = 1.5f;
        // やられ 攻撃吹き飛びスピード
        mDuelTime.attack2ForwardSpeed = 2f;
        // やられ 攻撃吹き飛びイージング
        mDuelTime.attack2ForwardEaseType = "linear";
        // やられ 吹き飛びノックバック
        mDuelTime.attack2ForwardKnockBack = 1f;
        // やられ 攻撃移動開始時間
        mDuelTime.attack2MoveStartTime = 0.30f;
        // やられ 攻撃移動終了時間
        mDuelTime.attack2MoveEndTime = 1.30f;
        // 討伐 攻撃吹き飛び移動距離
        mDuelTime.attackSForwardDistance = 2f;
        // 討伐 攻撃吹き飛びスピード
        mDuelTime.attackSForwardSpeed = 2f;
        // 討伐 攻撃吹き飛びイージング
        mDuelTime.attackSForwardEaseType = "easeOutQuad";
        // 討伐 吹き飛びノックバック
        mDuelTime.attackSForwardKnockBack = 1f;
        // 討伐 攻撃移動開始時間
        mDuelTime.attackSMoveStartTime = 0.30f;
        // 討伐 攻撃移動終了時間
        mDuelTime.attackSMoveEndTime = 1.30f;
        // 攻撃後の待機時間 １撃目
        mDuelTime.attackWaitTime1 = 0.30f;
        // 攻撃後の待機時間 ２撃目
        mDuelTime.attackWaitTime2 = 4.0f;
        // クリティカカット後の待機時間
        mDuelTime.criticalCutinWaitTime = 1.5f;
        // クリティカル時の攻撃後の待機時間 2撃目
        mDuelTime.attackWaitTimeCritical = 4.0f;
        // 攻撃後の待機時間 ＥＸスキル
        mDuelTime.koyuSkillWaitTime = 10.0f;
        // 天翼刃舞 天輪剣 待機時間
        mDuelTime.suiseiAttackSWaitTime = 0.866f;
        // 天翼刃舞 攻撃後の待機時間 １撃目
        mDuelTime.suiseiFirstAttackWaitTime = 0.3f;
        // 天翼刃舞 攻撃後の待機時間 ２撃目
        mDuelTime.suiseiAttack1WaitTime = 5.5f;
        // バトルスキル「咆吼」天輪剣 攻撃後の待機時間
        mDuelTime.skillAttackSWaitTime = 0.866f;
        // バトルスキル「咆吼」攻撃後の待機時間 １撃目
        mDuelTime.skillFirstAttackWaitTime = 0.3f;
        // バトルスキル「咆吼」攻撃後の待機時間 ２撃目
        mDuelTime.skillAttack1WaitTime = 5.5f;        
    }
}
