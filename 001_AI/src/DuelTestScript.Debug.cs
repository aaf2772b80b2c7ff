using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;

using MasterDataTable;
using GameCore;
using static GameCore.BL;

using UnityEngine;

/// <summary>
/// デュエル計算結果を確認する。
/// </summary>
public class DuelTestScript : NGSceneBase {
    /// <summary>
    /// OnGUI draws nothing until this is set, because the select boxes are only created in
    /// onInitSceneAsync.
    /// </summary>
    private bool isInit = false;

    // 攻撃者の戦闘パラメータ
    private CalcUnitParameter.BattleParameter[] attackParams;

    // 攻撃者の戦闘合算パラメータ
    private CalcUnitParameter.BattleParameter attackParam;

    // 反撃者の戦闘パラメータ
    private CalcUnitParameter.BattleParameter[] defenseParams;

    // 反撃者の戦闘合算パラメータ
    private CalcUnitParameter.BattleParameter defenseParam;

    private CalcUnitParameter.UnitParameter attack;
    private CalcUnitParameter.UnitParameter defense;
    private UnitUnit attackUnit;
    private UnitUnit defenseUnit;
    private GearGear attackGear;
    private GearGear defenseGear;
    private BattleLandform attackPanel;
    private BattleLandform defensePanel;

    private DuelResult duelResult;

    private AttackStatus attackStatus;
    private AttackStatus defenseStatus;
    private float timeScale;
    private int distance = 1;

    #region select box
    GUISelectBox<int> selectDistance;
    GUISelectBox<float> selectTimeScale;
    GUISelectBox<UnitUnit> selectAttack;
    GUISelectBox<UnitUnit> selectDefense;
    GUISelectBox<GearGear> selectAttackGear;
    GUISelectBox<GearGear> selectDefenseGear;
    GUISelectBox<BattleLandform> selectAttackPanel;
    GUISelectBox<BattleLandform> selectDefensePanel;
    #endregion

    public DuelTestScript()
    {
    }

    public override IEnumerator onInitSceneAsync()
    {
        yield return base.onInitSceneAsync();

        // The time scale is applied to Time.timeScale only when "start duel" is pressed.
        float[] scales = new []{1f, 1.5f, 2f, 3f, 5f, 0.5f, 0.1f};
        int[] distances = new []{1, 2, 3};
        var units = MasterData.UnitUnitList.ToArray();
        var gears = MasterData.GearGearList.ToArray();
        var lands = MasterData.BattleLandformList.ToArray();
        selectDistance = new GUISelectBox<int>("distance", distances, x => x.ToString());
        selectTimeScale = new GUISelectBox<float>("time", scales, x => x.ToString());
        selectAttack = new GUISelectBox<UnitUnit>("attack", units, x => x.ID + " " + x.name + " " + x.job.name);
        selectDefense = new GUISelectBox<UnitUnit>("defense", units, x => x.ID + " " + x.name + " " + x.job.name);
        selectAttackGear = new GUISelectBox<GearGear>("wepon", gears, x => x.ID + " " + x.name + " " + x.power + " " + x.min_range + "-" + x.max_range);
        selectDefenseGear = new GUISelectBox<GearGear>("counter", gears, x => x.ID + " " + x.name + " "  + x.min_range + "-" + x.max_range);
        selectAttackPanel = new GUISelectBox<BattleLandform>("attackPanel", lands, x => x.ID + " " + x.name);
        selectDefensePanel = new GUISelectBox<BattleLandform>("defensePanel", lands, x => x.ID + " " + x.name);

        // Selections must be read before calc, which uses the chosen units, gear and panels.
        updateValueSelectBox();
        calc();
        isInit = true;
    }

    /// <summary>
    /// UnitUnit(マスターデータ)からUnit(バトルパラメータ)に変換する
    /// </summary>
    /// <returns>BE.Unit</returns>
    /// <param name="unit">Unit unit.</param>
    private BE.Unit toBeUnit(int unitId, CalcUnitParameter.UnitParameter unit, GearGear gear)
    {
        // Each side is a copy of the first PlayerUnit from SMManager made the chosen unit with the
        // chosen gear, so at least one must exist or the index throws.
        var beUnit = new BE.Unit();
        beUnit.playerUnit = SMManager.Get<SM.PlayerUnit[]>()[0];
        beUnit.hp = unit.Hp;
        beUnit.weapon = new Weapon();
        beUnit.weapon.gearId = gear.ID;
        beUnit.unitId = unitId;
        // An empty magic-bullet array: test units never carry magic bullets.
        beUnit.magicBullets = new MagicBullet[0];
		SM.PlayerUnit[] playerUnits = SMManager.Get<SM.PlayerUnit[]>();
		SM.PlayerUnit copyPlayerUnit = playerUnits[0].DeepCopy();
		copyPlayerUnit._unit = unitId;
		copyPlayerUnit.primary_equipped_gear = new SM.PlayerItem() { entity_id = gear.ID, gear_level = 1 };
		beUnit.playerUnit = copyPlayerUnit;
		
		// A fixed set of eight skills, all at useTurn 0, regardless of the chosen unit.
		BE.Skill[] be_skills1 = { 
			new BE.Skill() {id = 400000001, useTurn = 0},
			new BE.Skill() {id = 400000002, useTurn = 0},
			new BE.Skill() {id = 400000003, useTurn = 0},
			new BE.Skill() {id = 400000004, useTurn = 0},
			new BE.Skill() {id = 300000008, useTurn = 0},
			new BE.Skill() {id = 300000009, useTurn = 0},
			new BE.Skill() {id = 300000010, useTurn = 0},
			new BE.Skill() {id = 300000011, useTurn = 0},
		};
		beUnit.skills = be_skills1;
		
		// Only effects whose skill ID lies in 300000008–300000011 are attached, which is the last
		// four of the skills above.
		var skillEffects = MasterData.BattleskillEffectList
			.Where(x => 300000008 <= x.skill.ID && x.skill.ID <= 300000011)// スキルIDはMasterDataTable.BattleSkillEffect.skill.IDから引っ張ってくる
			.ToArray();
		foreach(var effect in skillEffects) {
            beUnit.skillEffects.Add(BE.SkillEffect.FromMasterData(effect, effect.skill, 1));
        }

        return beUnit;
    }

    /// <summary>
    /// Selections update every frame, but stats and turns change only on "recalculation parameter".
    /// Until then the figures and the duel started may belong to an earlier selection.
    /// </summary>
    private void OnGUI()
    {
        if (!isInit) return;
        // This changes the shared skin, so every later button in this pass is left-aligned too.
        GUI.skin.button.alignment = TextAnchor.MiddleLeft;

        renderSelectBox();

        if (GUILayout.Button("start duel")) {
            Time.timeScale = timeScale;
            startDuel();
        }

        if (GUILayout.Button("change battle prepare scene")) {
            startPrepare();
        }

        if (GUILayout.Button("recalculation parameter")) {
            calc();
        }

        // Header columns are in the same order as renderUnit.
        show("name", new object[]{ "hp", "str", "vit", "int", "men", "agi", "dex", "luk" });
        renderUnit("* attack", attack);
        renderUnit("* defense", defense);
        show("name", new object[]{ "phy", "mag", "pdef", "mdef", "hit", "eva", "chit", "ceva" });
        renderBattle("* attack", attackParam, attackParams);
        renderBattle("* defense", defenseParam, defenseParams);

        GUILayout.Label("--- turns("+ duelResult.turns.Length +") ---");
        GUILayout.Label("attackStatus: " + (attackStatus != null ? attackStatus.attack.ToString() : "none"));
        GUILayout.Label("defenseStatus: " + (defenseStatus != null ? defenseStatus.attack.ToString() : "none"));
        // Each turn reads like "> hit(12)  Critical down": ">" is the attacker, "<" is the
        // counter.
        foreach (var t in duelResult.turns) {
            GUILayout.Label(
                (t.isAtackker ? ">" : "<") + " "
                + (t.isHit ? "hit("+ t.damage +")" : "miss") + " "
                + (t.isCritical ? " Critical" : string.Empty)
                + (t.isDieAttackerOrDefender() ? " down" : string.Empty)
            );
        }
    }

    /// <summary>
    /// ユニット情報の表示
    /// </summary>
    private void renderUnit(string label, CalcUnitParameter.UnitParameter unit)
    {
        show(label, new object[]{
            unit.Hp, unit.Str, unit.Vit, unit.Int, unit.Men, unit.Agi, unit.Dex, unit.Luk});
    }

    /// <summary>
    /// 戦闘パラメータの表示
    /// </summary>
    /// <param name="label">Label.</param>
    /// <param name="battleParam">Battle parameter.</param>
    private void renderBattle(string label, CalcUnitParameter.BattleParameter battleParam, 
        CalcUnitParameter.BattleParameter[] battleParams)
    {
        show(label, new object[]{
            battleParam.PhysicalAttack, battleParam.MagicAttack, 
            battleParam.PhysicalDefense, battleParam.MagicDefense, 
            battleParam.Hit, battleParam.Eva, 
            battleParam.CriticalHit, battleParam.CriticalEva
        });

        // Per-source breakdown rows, in the summed row's columns.
        foreach (var p in battleParams) {
            show(
                (p.Name.Contains("_VS_") ? "unit" : p.Name), // 相性は"_"が入ってしまうためそのまま表示しない
                new object[]{
                    p.PhysicalAttack, p.MagicAttack, p.PhysicalDefense, p.MagicDefense, p.Hit, p.Eva, p.CriticalHit, p.CriticalEva
                }
            );
        }
    }

    /// <summary>
    /// パラメータを計算する
    /// </summary>
    private void calc()
    {
        // 攻撃側の戦闘パラメータ計算
        attackParams = CalcUnitParameter.CalcBattleParameters(
            attack, defense, attackPanel, defensePanel, attackGear, defenseGear);
        // Summed from Zero, so an empty array yields Zero.
        attackParam = attackParams.Aggregate(
                CalcUnitParameter.BattleParameter.Zero, (a, b) => a + b);
        // The same calculation with the roles swapped gives the counter side.
        defenseParams = CalcUnitParameter.CalcBattleParameters(
            defense, attack, defensePanel, attackPanel, defenseGear, attackGear);
        defenseParam = defenseParams.Aggregate(
            CalcUnitParameter.BattleParameter.Zero, (a, b) => a + b);

        duelResult = calcDuel();
    }

    private void updateValueSelectBox()
    {
        // Distance sets the defender's column, in calcDuel and in the prepare scene.
        distance = selectDistance.Value();
        timeScale = selectTimeScale.Value();
        attackUnit = selectAttack.Value();
        defenseUnit = selectDefense.Value();
        attack = CalcUnitParameter.UnitParameter.CreateFromUnit(attackUnit);
        defense = CalcUnitParameter.UnitParameter.CreateFromUnit(defenseUnit);
        attackGear = selectAttackGear.Value();
        defenseGear = selectDefenseGear.Value();
        attackPanel = selectAttackPanel.Value();
        defensePanel = selectDefensePanel.Value();
    }

    /// <summary>
    /// Draws every box, the terrain boxes too, then reads their values.
    /// </summary>
    private void renderSelectBox()
    {
        selectDistance.Render();
        selectTimeScale.Render();
        selectAttack.Render();
        selectAttackGear.Render();
        selectDefense.Render();
        selectDefenseGear.Render();
        selectAttackPanel.Render();
        selectDefensePanel.Render();
        updateValueSelectBox();
    }

    private void show(string label, object[] xs)
    {
        GUILayout.BeginHorizontal();
        GUILayout.Label(label, GUILayout.Width(60));
        foreach (var x in xs) {
            // Right-aligns to four characters, so 7 is shown as "   7".
            GUILayout.Label(string.Format("{0,4}", x.ToString()), GUILayout.Width(50));
        }
        GUILayout.EndHorizontal();
    }

    private DuelResult calcDuel()
    {
        var aUnit = toBeUnit(attackUnit.ID, attack, attackGear);
        // Attacker at (0,0) and defender at (0,distance), as far apart as the distance selected.
        var aPanel = new Panel(0, 0, attackPanel.ID);
        var dUnit = toBeUnit(defenseUnit.ID, defense, defenseGear);
        var dPanel = new Panel(0, distance, defensePanel.ID);
        aUnit.isPlayerControl = true;
        dUnit.isPlayerControl = false;
        // Empty neighbour arrays mean no support units on either side.
        var attackStats = BattleFuncs.getAttackStatusArray(aUnit, aPanel, new BE.Unit[0], dUnit, dPanel,
            new BE.Unit[0], true, false);
        // Null when no attack status is returned for this pairing.
        attackStatus = attackStats.Any() ? attackStats.First() : null;

        defenseStatus = BattleFuncs.getCounterAttack(aUnit, aPanel, new BE.Unit[0], dUnit, dPanel,
            new BE.Unit[0], false, false);
        // Both sides start the duel at the full HP taken from their parameters.
        return BattleFuncs.calcDuel(
            attackStatus,
            aUnit, aUnit.hp, aPanel,
            dUnit, dUnit.hp, dPanel, false);
    }

    private void startDuel()
    {
        var bm = Singleton<NGBattleManager>.GetInstance();
		var bi = new BattleInfo();
        bi.stageId = 1100002;
        bm.battleInfo = bi;
		bm.StartCoroutine (bm.initBattle ());
        bm.startDuel(this.duelResult);
    }

    private void startPrepare()
    {
        StartCoroutine(_startPrepare());
    }

    /// <summary>
    /// Waits for initBattle to finish before switching scenes.
    /// </summary>
    private IEnumerator _startPrepare()
    {
        var beAttack = toBeUnit(attackUnit.ID, attack, attackGear);
        var beDefense = toBeUnit(defenseUnit.ID, defense, defenseGear);
        var attackPosition = new UnitPosition()
        {
            unit = beAttack,
            row = 0,
            column = 0
        };
        // The defender sits on row 0 at column distance, so it is 1–3 cells from the attacker.
        var defensePosition = new UnitPosition() {
            unit = beDefense,
            row = 0,
            column = distance
        };

        var battleInfo = new BattleInfo();
        // The int overload of Random.Range excludes its upper bound, so the stage is 1, 2 or 3.
        battleInfo.stageId = UnityEngine.Random.Range(1, 4);
		var bm = Singleton<NGBattleManager>.GetInstance();
        bm.battleInfo = battleInfo;
		var init = bm.initBattle();
		while (init.MoveNext()) {
			yield return init.Current;
		}

        Singleton<NGSceneManager>.GetInstance().changeScene("battleUI_04", true, attackPosition, defensePosition);
    }
}
