using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Duel unit that always loads a vehicle prefab and uses the magic-bullet effect as its attack
/// sub-effect.
/// </summary>
public class Unit20Shudousi : NGDuelUnit
{

    public Unit20Shudousi()
    {
    }

    /// <summary>
    /// The order matters: timings first, then the vehicle, then the base setup, then the magic
    /// bullet. The inner enumerators are stepped by hand so their yields reach the caller as one
    /// coroutine.
    /// </summary>
    public override global::System.Collections.IEnumerator Initialize(unitInfomation ui)
    {
        fillDuleTime();

        // The vehicle is loaded unconditionally, unlike the equipment check in Unit18JuheiGun.
        var vehicle = loadVehichle(ui.bu.unit);
        while (vehicle.MoveNext())
        {
            yield return vehicle.Current;
        }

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


    private System.Collections.IEnumerator loadVehichle(MasterDataTable.UnitUnit unit)
    {
        yield return StartCoroutine(loadVehiclePrefab(unit));
    }

    /// <summary>
    /// The attack waits for the magic-bullet effect coroutine to complete.
    /// </summary>
    protected override System.Collections.IEnumerator attackSubEffect(float wait = 0f)
    {
        yield return StartCoroutine(madanWeaponAttackSubEffect(wait));
    }

    private System.Collections.IEnumerator loadMadan()
    {
        // With no magic bullet this ends without yielding.
        if (mMagicBullet == null)
        {
            yield break;
        }

        yield return StartCoroutine(loadMadanPrefab());
    }

    /// <summary>
    /// Replaces mDuelTime on each call, so fields not set here keep their defaults. bsSpeed is a
    /// ratio of the attack motion speed: with the motion at 1, the bounce plays at 0.7.
    /// skillAttack1WaitTime is 4.5, which is 1.0 shorter than suiseiAttack1WaitTime.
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
        // 攻撃開始 他攻撃前の元の位置へ戻る時間
        mDuelTime.waitTimeOfMoveOrigPos = 1.50f;
        // バウンス速度（攻撃モーションスピードを１としたときの割合）
        mDuelTime.bsSpeed = 0.70f;
        // バウンス時間
        mDuelTime.bsDelay = 0.35f;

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
        mDuelTime.skillAttack1WaitTime = 4.5f;
        
    }


}
