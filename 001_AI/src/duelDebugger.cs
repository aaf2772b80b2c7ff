/*
 * Builds a debug scene in which a tester picks two units, their gear, optional command skills, a
 * map and up to three scripted duel turns. It then assembles a fake duel result and opens the duel
 * scene with it. onInitSceneAsync fills every select box from master data, copies their first
 * values into the mirror fields and builds the fixed duelSkills table. Only after all of that does
 * it set isInit, which lets OnGUI start drawing. Each OnGUI frame renders the boxes and copies
 * their values into fields, and the start button runs calcDuel. calcDuel builds both units through
 * toBeUnit, which writes into the static duelResult, and then rewriteDuelResult overlays the
 * scripted turns before startDuel changes scene.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using GameCore;
using static GameCore.BL;
using static CalcUnitParameter;
using BattleParameter = CalcUnitParameter.BattleParameter_;
using GameCore.Judgement;
using SM;
using Master = MasterDataTable;
using UniLinq;

/// <summary>
/// Most settings exist twice: as a GUISelectBox that draws the choice, and as a plain field that
/// holds its current value. updateValueSelectBox refreshes those fields every frame, and the
/// duel-building code reads the fields. The command-skill boxes, the parameter-change boxes and the
/// unit boxes are different: calcDuel reads them directly.
/// </summary>
public class duelDebugger : NGSceneBase
{
    /// <summary>
    /// Stays false until onInitSceneAsync has created every box and the duelSkills table. Until
    /// then OnGUI returns at once, so no code can touch a null box.
    /// </summary>
    private bool isInit;
    /// <summary>
    /// Set to true by calcDuel(true) when the start button is pressed, which hides the whole UI
    /// from the next frame on. OnEnable clears it again.
    /// </summary>
    private bool isStart;

    /// <summary>
    /// Index into the filtered, ID-sorted unit array. During init it preselects the defense box
    /// with this entry.
    /// </summary>
    public int defaultEnemyNumber;

    /// <summary>
    /// Mirrors selectDistance. _startPrepare uses it as the defender's column, while
    /// rewriteDuelResult reads the box directly.
    /// </summary>
    private int distance = 1;
    /// <summary>
    /// The attack and defense fields are filled by BattleParameter.FromBeUnit after the first
    /// toBeUnit pass. They are then passed back into the second pass, where they supply the unit's
    /// hp.
    /// </summary>
    private BattleParameter attack;
    private BattleParameter defense;
    private Master.GearGear attackGear;
    private Master.GearGear defenseGear;

    /// <summary>
    /// Static, so every instance of this class shares it. toBeUnit writes its finished unit here,
    /// so calcDuel must assign a new DuelResult before the first toBeUnit call.
    /// </summary>
    private static DuelResult duelResult;
    /// <summary>
    /// Copied into Time.timeScale when the start button is pressed. For example, choosing 0.5 runs
    /// the duel at half speed.
    /// </summary>
    private float timeScale;

    /// <summary>
    /// Holds "quest" or "colosseum". In colosseum mode the command-skill boxes are drawn, and
    /// calcDuel sets isColosseum to true.
    /// </summary>
    private string duelMode;

    //solid select
    private GUISelectBox<int> selectDistance;
    private GUISelectBox<float> selectTimeScale;
    private GUISelectBox<string> selectDuelMode;

    //attack select
    private GUISelectBox<Master.UnitUnit> selectAttack;
    /// <summary>
    /// Each enable box pairs with the skill box on the next line. calcDuel adds that skill only
    /// when the enable box reads true. It checks this in quest mode too, where the boxes are not
    /// drawn.
    /// </summary>
    private GUISelectBox<bool> selectAttackCommandSkill1Enable;
    private GUISelectBox<Master.BattleskillSkill> selectAttackCommandSkill1;
    private GUISelectBox<bool> selectAttackCommandSkill2Enable;
    private GUISelectBox<Master.BattleskillSkill> selectAttackCommandSkill2;
    private GUISelectBox<bool> selectAttackCommandSkill3Enable;
    private GUISelectBox<Master.BattleskillSkill> selectAttackCommandSkill3;
    private GUISelectBox<bool> selectAttackCommandSkill4Enable;
    private GUISelectBox<Master.BattleskillSkill> selectAttackCommandSkill4;
    private GUISelectBox<bool> selectAttackCommandSkill5Enable;
    private GUISelectBox<Master.BattleskillSkill> selectAttackCommandSkill5;
    /// <summary>
    /// Offers "none", "up" or "down". calcDuel compares the value to pick which of the attacker's
    /// two AttackStatus objects gets doubled stats.
    /// </summary>
    private GUISelectBox<string> selectAttackParamaterChange;

    //defense select
    private GUISelectBox<Master.UnitUnit> selectDefense;
    private GUISelectBox<bool> selectDefenseCommandSkill1Enable;
    private GUISelectBox<Master.BattleskillSkill> selectDefenseCommandSkill1;
    private GUISelectBox<bool> selectDefenseCommandSkill2Enable;
    private GUISelectBox<Master.BattleskillSkill> selectDefenseCommandSkill2;
    private GUISelectBox<bool> selectDefenseCommandSkill3Enable;
    private GUISelectBox<Master.BattleskillSkill> selectDefenseCommandSkill3;
    private GUISelectBox<bool> selectDefenseCommandSkill4Enable;
    private GUISelectBox<Master.BattleskillSkill> selectDefenseCommandSkill4;
    private GUISelectBox<bool> selectDefenseCommandSkill5Enable;
    private GUISelectBox<Master.BattleskillSkill> selectDefenseCommandSkill5;
    private GUISelectBox<string> selectDefenseParamaterChange;

    //gear select
    private GUISelectBox<Master.GearGear> selectAttackGear;
    private GUISelectBox<Master.GearGear> selectDefenseGear;

    /// <summary>
    /// The selected map feeds startDuel: its ID becomes the stage in colosseum mode, and in quest
    /// mode it is used to look up a stage.
    /// </summary>
    private GUISelectBox<Master.BattleMap> selectMapID;
    private GUISelectBox<string> selectIsBossBattle;
    private GUISelectBox<string> selectIsFirstBoss;
    
    /// <summary>
    /// Holds only skills of the magic type. The choice is used twice: as the magic bullet on gear
    /// kinds 5 and 6 in calcDuel, and as the AttackStatus magic bullet in rewriteDuelResult.
    /// </summary>
    private GUISelectBox<Master.BattleskillSkill> selectAttackMB;
    private GUISelectBox<Master.BattleskillSkill> selectDefenceMB;
    
    /// <summary>
    /// rewriteDuelResult reads these entries by array position, not by skill ID. Reordering or
    /// inserting entries therefore changes which skill every scripted attack or defence method
    /// plays.
    /// </summary>
    private GameCore.BL.Skill[] duelSkills;

    /// <summary>
    /// These strings are compared against "boss" and "first". Any other value leaves the matching
    /// DuelResult flag at its default.
    /// </summary>
    private string isBossBattle;
    private string isFirstBossBattle;

    private GUISelectBox<string> selectWhoDieInDuel;
    private Master.BattleskillSkill attackerMB;
    private Master.BattleskillSkill defenderMB;
    /// <summary>
    /// Holds "none", "attacker" or "defender" and decides which isDie flag rewriteDuelResult sets.
    /// </summary>
    private string whoDieInDuel;
    private GUISelectBox<string> selectIsDamaged;
    private Master.BattleMap mapID;
    /// <summary>
    /// "YES" makes rewriteDuelResult set both units' hp to 1. Any other value restores both to
    /// their player unit's total_hp.
    /// </summary>
    private string damaged;

    /// <summary>
    /// Each array holds three boxes, one per scripted turn. Index i of every array, and of the
    /// mirror string arrays below, describes the same turn i.
    /// </summary>
    private GUISelectBox<string>[] selectIsEnebleThisTurn;
    private GUISelectBox<string>[] selectTurnAttacker;
    private GUISelectBox<string>[] selectAttackMethod;
    private GUISelectBox<string>[] selectDefenceMethod;
    private GUISelectBox<string>[] selectWhoDieInTurn;

    /// <summary>
    /// Public, but onInitSceneAsync assigns 10 and 5 to these fields. Any value set before init is
    /// therefore replaced.
    /// </summary>
    public int damageNum;
    public int drainNum;

    /// <summary>
    /// These arrays are filled from the per-turn boxes by updateValueSelectBox. rewriteDuelResult
    /// reads them by turn index 0 to 2.
    /// </summary>
    private string[] isEnableTurn;
    private string[] turnAttacker;
    private string[] attackMethod;
    private string[] defenceMethod;
    private string[] whoDieInTurn;

    private Vector2 scrollPosition;
    /// <summary>
    /// Keeps the scroll offset between OnGUI frames, because GUI.BeginScrollView returns the
    /// updated offset and OnGUI stores it here.
    /// </summary>
    private Vector2 scrollPos = Vector2.zero;
    
    /// <summary>
    /// The order matters. First every box is built, then the fields are synced once, then the
    /// method waits, then duelSkills is built, and isInit is set last. OnGUI can only show the
    /// start button after that final step.
    /// </summary>
    public override IEnumerator onInitSceneAsync()
    {
        yield return base.onInitSceneAsync();

        // Speeds above 1 make the duel play faster. The last two entries, 0.5 and 0.1, slow it
        // down.
        var scales = new float[]
        {
            1f, 1.5f, 2f, 3f, 5f
        ,   0.5f, 0.1f
        };

        var distances = new int[]
        {
            1, 2, 3, 4
        };

        var duelMode = new string[]
        {
            "quest",
            "colosseum"
        };

        var paramaterChange = new string[]
        {
            "none",
            "up",
            "down"
        };

        var selectEnable = new bool[]
        {
            false,
            true
        };

        // The comparisons are strict, so IDs from 700000 to 800000 inclusive are left out. For
        // example, 750000, 700000 and 800000 are all excluded, while 699999 and 800001 are kept.
        var units = MasterData.UnitUnitList
            .Where(x => x.ID < 700000 || x.ID > 800000)
            .OrderBy(x => x.ID)
            .ToArray();

        var gears = MasterData.GearGearList.ToArray();

        // All ten command-skill boxes share this one array of command-type and release-type
        // skills.
        var commandorrelease_skills = MasterData.BattleskillSkillList.Where(x => x.skill_type == MasterDataTable.BattleskillSkillType.command || x.skill_type == MasterDataTable.BattleskillSkillType.release).ToArray();

        selectDistance = new GUISelectBox<int>(
            "distance",
            distances,
            x => x.ToString()
        );
        selectTimeScale = new GUISelectBox<float>(
            "time",
            scales,
            x => x.ToString()
        );
        selectDuelMode = new GUISelectBox<string>(
            "deul mode",
            duelMode,
            x => x.ToString()
        );
        // Each entry is shown as "ID name jobname". This requires every listed unit to have a job.
        selectAttack = new GUISelectBox<MasterDataTable.UnitUnit>(
            "attack",
            units,
            x => (x.ID + " " + x.name + " " + x.job.name)
        );
        selectAttackCommandSkill1Enable = new GUISelectBox<bool>(
            "enable attack command or release skill 1",
            selectEnable,
            x => x.ToString()
        );
        selectAttackCommandSkill2Enable = new GUISelectBox<bool>(
            "enable attack command or release skill 2",
            selectEnable,
            x => x.ToString()
        );
        selectAttackCommandSkill3Enable = new GUISelectBox<bool>(
            "enable attack command or release skill 3",
            selectEnable,
            x => x.ToString()
        );
        selectAttackCommandSkill4Enable = new GUISelectBox<bool>(
            "enable attack command or release skill 4",
            selectEnable,
            x => x.ToString()
        );
        selectAttackCommandSkill5Enable = new GUISelectBox<bool>(
            "enable attack command or release skill 5",
            selectEnable,
            x => x.ToString()
        );
        selectAttackCommandSkill1 = new GUISelectBox<MasterDataTable.BattleskillSkill>(
            "attack command or release skill 1",
            commandorrelease_skills,
            x => x.name
        );
        selectAttackCommandSkill2 = new GUISelectBox<MasterDataTable.BattleskillSkill>(
            "attack command or release skill 2",
            commandorrelease_skills,
            x => x.name
        );
        selectAttackCommandSkill3 = new GUISelectBox<MasterDataTable.BattleskillSkill>(
            "attack command or release skill 3",
            commandorrelease_skills,
            x => x.name
        );
        selectAttackCommandSkill4 = new GUISelectBox<MasterDataTable.BattleskillSkill>(
            "attack command or release skill 4",
            commandorrelease_skills,
            x => x.name
        );
        selectAttackCommandSkill5 = new GUISelectBox<MasterDataTable.BattleskillSkill>(
            "attack command or release skill 5",
            commandorrelease_skills,
            x => x.name
        );
        selectAttackParamaterChange = new GUISelectBox<string>(
            "attack paramerter change",
            paramaterChange,
            x => x
        );
        selectDefense = new GUISelectBox<MasterDataTable.UnitUnit>(
            "defense",
            units,
            x => (x.ID + " " + x.name + " " + x.job.name)
        );
        selectDefenseCommandSkill1Enable = new GUISelectBox<bool>(
            "enable defense command or release skill 1",
            selectEnable,
            x => x.ToString()
        );
        selectDefenseCommandSkill2Enable = new GUISelectBox<bool>(
            "enable defense command or release skill 2",
            selectEnable,
            x => x.ToString()
        );
        selectDefenseCommandSkill3Enable = new GUISelectBox<bool>(
            "enable defense command or release skill 3",
            selectEnable,
            x => x.ToString()
        );
        selectDefenseCommandSkill4Enable = new GUISelectBox<bool>(
            "enable defense command or release skill 4",
            selectEnable,
            x => x.ToString()
        );
        selectDefenseCommandSkill5Enable = new GUISelectBox<bool>(
            "enable defense command or release skill 5",
            selectEnable,
            x => x.ToString()
        );
        selectDefenseCommandSkill1 = new GUISelectBox<MasterDataTable.BattleskillSkill>(
            "defense command or release skill 1",
            commandorrelease_skills,
            x => x.name
        );
        selectDefenseCommandSkill2 = new GUISelectBox<MasterDataTable.BattleskillSkill>(
            "defense command or release skill 2",
            commandorrelease_skills,
            x => x.name
        );
        selectDefenseCommandSkill3 = new GUISelectBox<MasterDataTable.BattleskillSkill>(
            "defense command or release skill 3",
            commandorrelease_skills,
            x => x.name
        );
        selectDefenseCommandSkill4 = new GUISelectBox<MasterDataTable.BattleskillSkill>(
            "defense command or release skill 4",
            commandorrelease_skills,
            x => x.name
        );
        selectDefenseCommandSkill5 = new GUISelectBox<MasterDataTable.BattleskillSkill>(
            "defense command or release skill 5",
            commandorrelease_skills,
            x => x.name
        );
        selectDefenseParamaterChange = new GUISelectBox<string>(
            "defense paramerter change",
            paramaterChange,
            x => x
        );
        selectAttackGear = new GUISelectBox<MasterDataTable.GearGear>(
            "wepon",
            gears,
            x => x.ID + " " + x.name + " " + x.power + " " + x.min_range + "-" + x.max_range
        );
        selectDefenseGear = new GUISelectBox<MasterDataTable.GearGear>(
            "counter",
            gears,
            x => x.ID + " " + x.name + " " + x.min_range + "-" + x.max_range
        );
        // Preselects index 9, which is the tenth entry of GearGearList in its returned order, as
        // the attacker's weapon.
        selectAttackGear.setSelected(9);
        // defaultEnemyNumber indexes the same units array the defense box was built from.
        selectDefense.setSelected(defaultEnemyNumber);

        
        var maps = MasterData.BattleMapList
            .OrderBy(x => x.ID)
            .ToArray();
        
        selectMapID = new GUISelectBox<MasterDataTable.BattleMap>(
            "マップ",
            maps,
            x => x.name
            );
        
        string[] sibb = {"non_boss","boss"};
        
        selectIsBossBattle = new GUISelectBox<string>(
            "ボス戦",
            sibb,
            x => x
            );

        string[] sifb = {"non_first","first"};
        
        selectIsFirstBoss = new GUISelectBox<string>(
            "最初のボス",
            sifb,
            x => x
            );

        // The magic-bullet options come from the values of the BattleskillSkill dictionary,
        // filtered to magic-type skills.
        List<Master.BattleskillSkill> skillList = new List<Master.BattleskillSkill>();
        var skills = MasterData.BattleskillSkill.ToArray();
        foreach (var kvp in skills) skillList.Add(kvp.Value);

        selectAttackMB = new GUISelectBox<Master.BattleskillSkill>(
			"攻撃者魔弾",
			skillList.Where(x => x.skill_type == Master.BattleskillSkillType.magic).ToArray(),
			x => x.name
        );

        selectDefenceMB =  new GUISelectBox<Master.BattleskillSkill>(
			"防御者魔弾",
			skillList.Where(x => x.skill_type == Master.BattleskillSkillType.magic).ToArray(),
			x => x.name
        );

        // The same three outcomes are reused for the duel-level loser box and for each per-turn
        // loser box.
        string[] wdid = {"none","attacker","defender"};

        selectWhoDieInDuel = new GUISelectBox<string>(
            "デュエル敗北者",
            wdid,
            x => x
        );

        string[] dam = {"NO","YES"};

        selectIsDamaged = new GUISelectBox<string>(
            "ダメージ待機",
            dam,
            x => x
            );


        string[] iett = {"disable","enable"};
        string[] tatk = {"attacker","defender"};
        
        // rewriteDuelResult compares these exact strings. Renaming an entry here without changing
        // the matching comparison makes that option do nothing beyond the basic damage settings.
        string[] amtd = {"normal","critical","彗星","閃光","漆黒","固有マサムネ","固有ルーン","固有パラシュ","固有ロンギ","固有レバ","固有ミョル","固有ペルー","固有みりん","固有もが","固有ねむ","固有ピンキー","固有セレナ","固有ルナリス","固有エクスカ","固有カノン","固有エロース"};
        
        // As with the attack methods, these strings must match the comparisons in
        // rewriteDuelResult exactly.
        string[] dmtd = {"hit","guard","dodge","鉄壁","固有ラブリュス","固有メギド","固有りさちー","固有えいたそ"};
        
        // The size of 3 matches the hard-coded loop bounds in renderTurn, updateValueSelectBox and
        // rewriteDuelResult.
        selectIsEnebleThisTurn = new GUISelectBox<string>[3];
        selectTurnAttacker = new GUISelectBox<string>[3];
        selectAttackMethod = new GUISelectBox<string>[3];
        selectDefenceMethod = new GUISelectBox<string>[3];
        selectWhoDieInTurn = new GUISelectBox<string>[3];

        this.damageNum = 10;
        this.drainNum = 5;

        this.isEnableTurn = new string[3];
        this.turnAttacker = new string[3];
        this.attackMethod = new string[3];
        this.defenceMethod = new string[3];
        this.whoDieInTurn = new string[3];
        
        // Every turn gets its own box instances over shared option arrays, so each turn keeps its
        // own selection.
        for(int i=0;i<3;i++){

			selectIsEnebleThisTurn [i] = new GUISelectBox<string> (
				"ターン有効",
				iett,
				x => x
			);

			selectTurnAttacker [i] = new GUISelectBox<string> (
				"ターンの攻撃者",
				tatk,
				x => x
			);

			selectAttackMethod [i] = new GUISelectBox<string> (
				"攻撃方法",
				amtd,
				x => x
			);	

			selectDefenceMethod [i] = new GUISelectBox<string> (
				"防御方法",
				dmtd,
				x => x
			);

			selectWhoDieInTurn [i] = new GUISelectBox<string> (
				"ターン敗北者",
				wdid,
				x => x
			);
            
        }
        // This first sync needs every box to exist, including the per-turn arrays. Otherwise
        // updateValueSelectBox would hit a null box.
        updateValueSelectBox();

        // The UI stays blank for these three seconds, because isInit is still false.
        yield return new WaitForSeconds(3);

        // The positions do not follow ID order. Position 13 holds 400000019, position 14 holds
        // 400000014, and position 22 holds 400000024. rewriteDuelResult uses positions 0 to 23,
        // and the last four entries carry the same IDs as the buffs toBeUnit adds.
        duelSkills = new GameCore.BL.Skill[]{
				new GameCore.BL.Skill(){ id= 400000001,useTurn = 0 },//大魔神
				new GameCore.BL.Skill(){ id= 400000002,useTurn = 0 },//火炎剣
				new GameCore.BL.Skill(){ id= 400000003,useTurn = 0 },//月光剣
				new GameCore.BL.Skill(){ id= 400000004,useTurn = 0 },//鉄壁
				new GameCore.BL.Skill(){ id= 400000005,useTurn = 0 },//薙ぎ払い（マサムネ）
				new GameCore.BL.Skill(){ id= 400000006,useTurn = 0 },//双竜破（ミルルーン）
				new GameCore.BL.Skill(){ id= 400000007,useTurn = 0 },//乱舞パラシュ
				new GameCore.BL.Skill(){ id= 400000008,useTurn = 0 },//一騎当千（ロンギヌス）
				new GameCore.BL.Skill(){ id= 400000009,useTurn = 0 },//バンパイア（レバンティン）
				new GameCore.BL.Skill(){ id= 400000010,useTurn = 0 },//血の一撃（ミョルニル）
				new GameCore.BL.Skill(){ id= 400000011,useTurn = 0 },//吸魔の令嬢（ラブリュス）
				new GameCore.BL.Skill(){ id= 400000012,useTurn = 0 },//昇天メギド
				new GameCore.BL.Skill(){ id= 400000013,useTurn = 0 },//禁踊・焔舞の壁
				new GameCore.BL.Skill(){ id= 400000019,useTurn = 0 },//禁踊・薙ぎ払い（ペルルン）
				new GameCore.BL.Skill(){ id= 400000014,useTurn = 0 },//禁踊・鳴鐘戦技
				new GameCore.BL.Skill(){ id= 400000017,useTurn = 0 },//禁踊・逆巻く炎
				new GameCore.BL.Skill(){ id= 400000018,useTurn = 0 },//禁踊・バンパイアキス
				new GameCore.BL.Skill(){ id= 400000016,useTurn = 0 },//神猫・守護の型
				new GameCore.BL.Skill(){ id= 400000015,useTurn = 0 },//睡眠戦技（ネムレス）
				new GameCore.BL.Skill(){ id= 400000020,useTurn = 0 },//禁踊・勝利の歌
				new GameCore.BL.Skill(){ id= 400000021,useTurn = 0 },//禁踊・踊る暗殺剣
				new GameCore.BL.Skill(){ id= 400000022,useTurn = 0 },//禁踊・スイハンキョウ
				new GameCore.BL.Skill(){ id= 400000024,useTurn = 0 },//禁踊・盲撃ち
				new GameCore.BL.Skill(){ id= 400000025,useTurn = 0 },//禁踊・青ねこけん
				new GameCore.BL.Skill(){ id= 300000008, useTurn = 0}, // 火炎魔弾
				new GameCore.BL.Skill(){ id= 300000009, useTurn = 0}, // 氷結魔弾
				new GameCore.BL.Skill(){ id= 300000010, useTurn = 0}, // 烈風魔弾
				new GameCore.BL.Skill(){ id= 300000011, useTurn = 0} // 光輝魔弾
			};
        // Set last, so that OnGUI and anything the start button triggers can rely on every box,
        // field and duelSkills entry existing.
        isInit = true;
    }

    private void OnEnable()
    {
        // Clearing this flag lets the selection UI appear again after the component is re-enabled,
        // even if a duel was started earlier.
        isStart = false;
    }

    /// プレイヤーユニットから戦闘ユニットを作成
    /// precondition プレイヤーユニットの装備は最新になっている
    private Future<Unit> createUnitByPlayerUnit(PlayerUnit pu, int index, bool friend)
    {
        // The unit's skills are split into three sets by type: command, release and magic. Skills
        // of any other type are not carried into the unit.
        var commands = pu.skills.Where(v => v.skill.skill_type == Master.BattleskillSkillType.command).ToArray();
        var releases = pu.skills.Where(v => v.skill.skill_type == Master.BattleskillSkillType.release).ToArray();
        var magics = pu.skills.Where(v => v.skill.skill_type == Master.BattleskillSkillType.magic).ToArray();

        // With no release skill, the ougi future yields null. Single throws when the unit has more
        // than one release skill.
        var ougiFuture = releases.Length == 0 ? Future.Single((Skill) null) : createSkill(releases.Single());
        Future<List<Skill>> skillsFuture = commands.Select(v => createSkill(v)).Sequence();
        Future<List<MagicBullet>> magicBulletsFuture = magics.Select(v => createMagicBullet(v)).Sequence();

        // WhenAllThen waits for the ougi, skill and magic-bullet futures, then builds the Unit
        // from their three results.
        return Future.WhenAllThen(ougiFuture, skillsFuture, magicBulletsFuture,
            (ougi, skills, magicBullets) =>
            {
                var weapon = new Weapon();
                // The weapon comes from the unit's non-shield gear, or from its initial gear,
                // rather than from any gear chosen in this scene.
                weapon.gearId = pu.equippedNonShieldGearOrInitial.ID;

                // Random.Range with integer bounds leaves out the upper bound, so both skillfull
                // values fall between 1 and 4.
                return new Unit
                {
                    unitId = pu.unit.ID,
                    playerUnit = pu,
                    lv = pu.level,
                    weapon = weapon,
                    gearLeftHand = false,
                    index = index,
                    friend = friend,
                    ougi = ougi,
                    skills = skills.ToArray(),
                    magicBullets = magicBullets.ToArray(),
                    skillfull_shield = UnityEngine.Random.Range(1,5),
	                skillfull_weapon = UnityEngine.Random.Range(1,5)
                };
            }
        );
    }

    /// プレイヤーユニットのスキルからスキルを作成
    private Future<Skill> createSkill(PlayerUnitSkills playerSkill)
    {
        // Wraps an already-built Skill in a finished future. useTurn is taken from the skill's
        // charge_turn, whereas calcDuel gives its command skills a fixed useTurn of 1.
        return Future.Single(new Skill()
        {
            id = playerSkill.skill.ID,
            useTurn = playerSkill.skill.charge_turn
        });
    }

    private Future<MagicBullet> createMagicBullet(PlayerUnitSkills playerSkill)
    {
        // The magic bullet carries only the skill ID, wrapped in a finished future.
        return Future.Single(new MagicBullet()
        {
            skillId = playerSkill.skill.ID
        });
    }
    
    /// 戦闘ユニットに変換
    private IEnumerator toBeUnit(int unitId, BattleParameter unit, Master.GearGear gear, bool isAttacker = true, Skill[] skills = null)
    {
        // For enemy IDs, this empty container is replaced by the unit that createUnitByPlayerUnit
        // returns. The steps after the branch apply to both paths.
        var container = new Unit();

        // The first PlayerUnit in the SMManager store serves as a template for both paths. First
        // throws if the store is empty.
        var dummy = SMManager.Get<PlayerUnit[]>().First();
        // Unit IDs below 800000 take the player path. 800000 and above take the enemy path; for
        // example, 800001 is built as an enemy.
        if (unitId < 800000)
        {
            // serialize/deserializeはディープコピーのためのメソッド(JSON serializeも使える)。
            container.playerUnit = GameCore.Serialization.EasySerializer.
				DeserializeObjectFromMemory(GameCore.Serialization.EasySerializer.SerializeObjectToMemory(dummy)) as PlayerUnit;
            // QuestStageCenter 参考
            container.playerUnit._unit = unitId;
            // The attacker uses the first gear-type PlayerItem in the store and the defender uses
            // the last one. When the store holds more than one gear item, the two sides therefore
            // get different items.
            var item = SMManager.Get<PlayerItem[]>()
                .Where(x => x.entity_type == MasterDataTable.CommonRewardType.gear)
                .First();
            
            if(!isAttacker) {
                item = SMManager.Get<PlayerItem[]>()
                .Where(x => x.entity_type == MasterDataTable.CommonRewardType.gear)
                .Last();
            }
            
            if (item != null)
            {
                // The item's entity_id is set to the selected gear, and that ID fills the single
                // equip slot. The weapon's gearId then comes from the item's gear.
                item.entity_id = gear.ID;
                container.playerUnit.equip_gear_ids = new int?[1];
                container.playerUnit.equip_gear_ids[0] = item.entity_id;
                container.playerUnit.primary_equipped_gear = item;
                container.weapon = new Weapon();
                container.weapon.gearId = item.gear.ID;
            }
            else
            {
                container.weapon = new Weapon();
                // Falls back to the unit's initial gear from master data. Both this lookup and the
                // one in the enemy path use First, which throws if the unit ID is missing.
                container.weapon.gearId = MasterData.UnitUnit
                    .Where(x => x.Value.ID == unitId)
                    .First().Value.initial_gear_GearGear; // 装備しているギア
            }
        }
        else
        {
            PlayerUnit enemy = null;
            Master.BattleStageEnemy bsEnemy;
            try
            {
                // Enemy path: the template copy gets a newly built gear item for the selected
                // gear. If any step inside the try throws, the catch block takes over.
                bsEnemy = null;
                enemy = GameCore.Serialization.EasySerializer.
					DeserializeObjectFromMemory(GameCore.Serialization.EasySerializer.SerializeObjectToMemory(dummy)) as PlayerUnit;
                enemy._unit = unitId;

                var existingItem = SMManager.Get<PlayerItem[]>()
                    .Where(x => x.entity_type == MasterDataTable.CommonRewardType.gear)
                    .First();
            var item = new PlayerItem();
            item.entity_id = gear.ID;
            item._entity_type = (int)MasterDataTable.CommonRewardType.gear;
            item.for_battle = true;
            item.gear_level = 1;
            item.favorite = false;
            item.gear_exp_next = 1;
            item.is_new = false;
            item.broken = false;
            item.player_id = enemy.player_id;
            // The new item's ID is the first gear item's ID plus one. For example, an existing
            // item 5000 gives the new item ID 5001.
            item.id = existingItem.id + 1;
            item.quantity = 1;
            item.gear.ID = gear.ID;
            enemy.equip_gear_ids = new int?[1];
            enemy.equip_gear_ids[0] = item.id;
            
            enemy.primary_equipped_gear = item;
            }
            catch (Exception)
            {
                // Any exception in the try block leads here: a fresh copy of the first player unit
                // with no equipped gear.
                bsEnemy = null;
                
                enemy = (
                    SMManager.Get<PlayerUnit[]>().First()
                );
                enemy = GameCore.Serialization.EasySerializer.
                    DeserializeObjectFromMemory(GameCore.Serialization.EasySerializer.SerializeObjectToMemory(enemy)) as PlayerUnit;
                enemy._unit = unitId;

                enemy.equip_gear_ids = new int?[0];// 装備しているギア
                enemy.primary_equipped_gear = null;//武器を破棄
            }
            if (bsEnemy == null)
            {
                // 敵スキルはコンフィグに関係なく装着
                var container_Future = createUnitByPlayerUnit(enemy, 0, false);
                yield return container_Future.Wait();
                container = container_Future.Result;
            }
            else
            {
				var container_Future = createUnitByPlayerUnit(PlayerUnit.FromEnemy(bsEnemy), 0, false);
				yield return container_Future.Wait();
				container = container_Future.Result;
            }
            
            // The weapon is overwritten with the unit's initial gear from master data. So for an
            // enemy, weapon.gearId ignores the selected gear, even though primary_equipped_gear
            // holds it.
            container.weapon = new Weapon();
            container.weapon.gearId = MasterData.UnitUnit
                .Where(x => x.Value.ID == unitId)
                .First().Value.initial_gear_GearGear; // 装備しているギア            
        }
        
        container.unitId = unitId;
        // Magic bullets are cleared here on both paths. calcDuel therefore assigns them only after
        // the second toBeUnit pass.
        container.magicBullets = new GameCore.BL.MagicBullet[0];
        
        container.skills = skills;
        // A null skills argument becomes an empty array, so code reading container.skills never
        // sees null.
        if (container.skills == null)
        {
            container.skills = new GameCore.BL.Skill[0];
        }
        // On the first pass calcDuel passes a null parameter, so reading Hp throws and the catch
        // sets hp to 10. On the second pass hp comes from FromBeUnit. rewriteDuelResult later
        // overwrites hp in either case.
        try {
        container.hp = unit.Hp;
        }catch(NullReferenceException){
        	container.hp = 10;
        }            
        // 全ユニットにバフをかける
        var buffs = MasterData.BattleskillEffectList.Where(x => 300000008 <= x.skill.ID && x.skill.ID <= 300000011).ToArray();
        foreach (var buf in buffs)
        {
            container.skillEffects.Add(
                SkillEffect.FromMasterData(buf, buf.skill, 1)
            );
        }

        // The finished unit replaces the matching side of the static duelResult. The second pass
        // therefore replaces the unit from the first.
        if (isAttacker)
        {
            duelResult.attack = container;
        }
        else
        {
            duelResult.defense = container;
        }
    }

    void OnGUI()
    {
        if (!isInit || isStart) return;

        // These GUI.skin and GUI.backgroundColor changes are global. They stay in effect for any
        // other OnGUI code that runs after this method.
        GUI.skin.button.alignment = UnityEngine.TextAnchor.MiddleLeft;
        
        var visibleRect = new Rect(0, 0, Screen.width, Screen.height);
        // The content area is three screens tall, so the long list of boxes can be scrolled within
        // the visible screen.
        var scrollRect = new Rect(0, 0, Screen.width, Screen.height * 3);
        
        scrollPos = GUI.BeginScrollView(visibleRect, scrollPos, scrollRect);
        GUI.skin.button.fontSize = 24;
        GUI.skin.label.fontSize = 24;
        GUI.skin.toggle.fontSize = 24;
        GUI.backgroundColor = new Color(10,10,10);
        
        // renderSelectBox syncs the fields as its last step. A selection changed earlier in the
        // same frame is therefore already stored when the button below is checked.
        renderSelectBox();
        
        if (GUILayout.Button("start duel"))
        {
            // The time scale is applied before the coroutine starts. calcDuel(true) sets isStart
            // at once, so OnGUI returns early from the next frame on.
            Time.timeScale = timeScale;
            StartCoroutine(calcDuel(true));
        }
        
        renderDuelSetting();
        
        GUI.EndScrollView();
    }

    private void renderDuelSetting()
    {
        // These settings are drawn below the start button but are read the same way.
        // updateValueSelectBox syncs them during the next frame's renderSelectBox.
        selectMapID.Render();
        selectIsBossBattle.Render();
        selectIsFirstBoss.Render();
        selectAttackMB.Render();
        selectDefenceMB.Render();
        selectWhoDieInDuel.Render();
        selectIsDamaged.Render();
        renderTurn(1);
    }

    private void renderTurn(int turn)
    {

        // Draws the five per-turn boxes for each of the three turns, under headings numbered 0 to
        // 2.
        for (int i = 0;i<3;i++){
        GUILayout.Label("--- turns("+i.ToString()+") ---");

        selectIsEnebleThisTurn[i].Render();
        selectTurnAttacker[i].Render();
        selectAttackMethod[i].Render();
        selectDefenceMethod[i].Render();
        selectWhoDieInTurn[i].Render();

        }

    }

    private void renderUnit(string label, BeforeDuelUnitParameter unit)
    {
        // Passes eight stats, from Hp to Luck, to show as a single row.
        show(label, new object[] { 
             unit.Hp 
            ,unit.Strength
            ,unit.Vitality
            ,unit.Intelligence
            ,unit.Mind
            ,unit.Agility
            ,unit.Dexterity
            ,unit.Luck
        });
    }

    /// <summary>
    /// Must run after calcDuel has built both units and their AttackStatus objects, because it
    /// reads duelResult.attack, duelResult.defense and the attack statuses.
    /// </summary>
    private void rewriteDuelResult()
    {
        duelResult.distance = selectDistance.Value();
        
        // These flags are only ever set to true here. Each calcDuel creates a new DuelResult, so a
        // choice from an earlier run does not carry over.
        if(isBossBattle == "boss")
        {
            duelResult.isBossBattle = true;
        }
        
        if(isFirstBossBattle == "first")
        {
            duelResult.isFirstBoss = true;
        }
        
        // The magic bullet goes only onto the two stage AttackStatus objects, attackAttackStatus
        // and defenseAttackStatus, and only when that side's equipped gear has the magic attack
        // type. The colosseum-new statuses are left unchanged.
        if(duelResult.attack.playerUnit.equippedNonShieldGearOrInitial.attack_type == MasterDataTable.GearAttackType.magic && duelResult.attackAttackStatus != null)
        {
            duelResult.attackAttackStatus.magicBullet = new MagicBullet();
            duelResult.attackAttackStatus.magicBullet.skillId = attackerMB.ID;
            duelResult.attackAttackStatus.isMagic = true;
            
        }

        if(duelResult.defense.playerUnit.equippedNonShieldGearOrInitial.attack_type == MasterDataTable.GearAttackType.magic && duelResult.defenseAttackStatus != null)
        {
            duelResult.defenseAttackStatus.magicBullet = new MagicBullet();
            duelResult.defenseAttackStatus.magicBullet.skillId = defenderMB.ID;
            duelResult.defenseAttackStatus.isMagic = true;
        }

        // "none" leaves both isDie flags at their default.
        if(whoDieInDuel == "attacker")
        {
            duelResult.isDieAttack = true;
        }
        else if(whoDieInDuel == "defender")
        {
            duelResult.isDieDefense = true;
        }        

        // This replaces the hp that toBeUnit set.
        if(damaged == "YES")
        {
            duelResult.attack.hp = 1;
            duelResult.defense.hp = 1;
        }
        else
        {
            duelResult.attack.hp = duelResult.attack.playerUnit.total_hp;
            duelResult.defense.hp = duelResult.defense.playerUnit.total_hp;
        }

        List<DuelTurn> dtList = new List<DuelTurn>();

        for(int i=0;i<3;i++)
        {
            // Turn 0 is always kept, even when it is marked disabled. For example, if all three
            // turns are disabled, one turn results. If only turn 1 is disabled, turns 0 and 2 are
            // created.
            if(isEnableTurn[i] == "disable" && i != 0)
            {
                continue;
            }

            Debug.Log("Create Turns:"+i);
            
            var t = new GameCore.BL.DuelTurn();
            
            // Starting both skill arrays empty means a turn with no matching method still has
            // non-null arrays.
            t.invokeDefenderDuelSkills = new Skill[0];
            t.invokeDuelSkills = new Skill[0];
            
            // Both isPlayerControl branches assign the same value, so only the selected string
            // decides isAtackker.
            if(turnAttacker[i] == "attacker"){
                if (duelResult.attack.isPlayerControl){
                t.isAtackker = true;
                }else{
                t.isAtackker = true;
                }
            }
            
            else if(turnAttacker[i]=="defender"){
                if (duelResult.attack.isPlayerControl){
                t.isAtackker = false;
                }else{
                t.isAtackker = false;
                }
            }
            
            
            // With damageNum 10, a hit deals 10 and displays 10. Guard and 鉄壁 deal 10/2 = 5, and
            // dodge deals 0 and is not a hit.
            if(defenceMethod[i]=="hit"){
                t.damage = damageNum;// 物理攻撃
                t.dispDamage = damageNum;
                t.isHit = true;
                
                // Drain is set when the attacker's magic bullet has one of the three listed names,
                // or when the attack method is one of the four listed. In that case drainDamage
                // gets damageNum and the display gets drainNum, for example 10 and 5.
                if(attackerMB.name == "ソウルドレイン" || attackerMB.name == "ドレイン" || attackerMB.name == "ソウルイーター")// ANIMATION control
                {
                    t.drainDamage = damageNum;//　必須 
                    t.dispDrainDamage = drainNum;
                }
                else if( attackMethod[i]=="漆黒"
                    || attackMethod[i]=="固有ミョル"
               　　　 || attackMethod[i]=="固有レバ"
                   　 || attackMethod[i]=="固有ペルー"
                      
                   )
                {
                   t.drainDamage = damageNum;//　必須 
                    t.dispDrainDamage = drainNum;
                }
                
            }
            
            else if(defenceMethod[i]=="guard"){
                // This is integer division, so an odd damageNum rounds down. For example, 7 gives
                // 3.
                t.damage = damageNum/2;
                t.dispDamage = damageNum/2;
                t.isHit = true;
            }
            
            else if(defenceMethod[i]=="dodge"){
                // dispDamage is not set on a dodge, so it keeps whatever default DuelTurn has.
                t.damage = 0;
                t.isHit = false;
            }
            
            else if(defenceMethod[i]=="鉄壁"){
                t.damage = damageNum/2;
                t.dispDamage = damageNum/2;
                t.isHit = true;
                t.invokeDefenderDuelSkills = new Skill[1];  //ぼうぎょしゃ    
                // Position 3 in duelSkills holds ID 400000004.
                t.invokeDefenderDuelSkills[0] = duelSkills[3];  // 鉄壁  ANIMATION control
            }
            else if(defenceMethod[i]=="固有ラブリュス"){
                t.damage = damageNum;// 物理攻撃
                t.dispDamage = damageNum;
                t.isHit = true;
                t.invokeDefenderDuelSkills = new Skill[1];  //ぼうぎょしゃ    
                // Position 10 in duelSkills holds ID 400000011.
                t.invokeDefenderDuelSkills[0] = duelSkills[10];  // ラブリュス ANIMATION control
            }
            
            else if(defenceMethod[i]=="固有メギド"){
                t.damage = damageNum;// 物理攻撃
                t.dispDamage = damageNum;
                t.isHit = true;
                t.invokeDefenderDuelSkills = new Skill[1];  //ぼうぎょしゃ    
                // Position 11 in duelSkills holds ID 400000012.
                t.invokeDefenderDuelSkills[0] = duelSkills[11];  // メギド  ANIMATION control
            }
            
            else if(defenceMethod[i]=="固有りさちー"){
                t.damage = damageNum;// 物理攻撃
                t.dispDamage = damageNum;
                t.isHit = true;
                t.invokeDefenderDuelSkills = new Skill[1];  //ぼうぎょしゃ    
                // Position 13 in duelSkills holds ID 400000019, because the table is not in ID
                // order.
                t.invokeDefenderDuelSkills[0] = duelSkills[13];  // りさちー ANIMATION control
            }

            else if(defenceMethod[i]=="固有えいたそ"){
                t.damage = damageNum;// 物理攻撃
                t.dispDamage = damageNum;
                t.isHit = true;
                t.invokeDefenderDuelSkills = new Skill[1];  //ぼうぎょしゃ    
                // Position 16 in duelSkills holds ID 400000018.
                t.invokeDefenderDuelSkills[0] = duelSkills[16];  // えいたそ ANIMATION control
            }
            

        // This runs after the defence method, so it multiplies the damage already chosen. With
        // damageNum 10, a hit becomes 30, a guard becomes 15, and a dodge stays 0.
        if(attackMethod[i]=="critical"){
            t.isCritical = true;
            t.damage *= 3;
            t.dispDamage *= 3;
        }

        // Position 0 in duelSkills is played, with five sub-results. Each sub-result hits for
        // damageNum/2, which is 5 when damageNum is 10.
        if( attackMethod[i]=="彗星"){
            t.invokeDuelSkills = new Skill[1];
            t.invokeDuelSkills[0] = duelSkills[0];
            List<SuiseiResult> srs = new List<SuiseiResult>();
            for(int j = 0; j < 5; ++j)
            {
                SuiseiResult sr = new SuiseiResult();
                sr.isHit = true;
                sr.isCritical = false;
                sr.damage = damageNum/2;
                sr.dispDamage = sr.damage;
                sr.invokeDuelSkills = new Skill[0];
                sr.invokeDefenderDuelSkills = new Skill[0];
                srs.Add(sr);
            }
            t.suiseiResults = srs;
        }

        else if( attackMethod[i]=="閃光"){
            t.invokeDuelSkills = new Skill[1];  //こうげきしゃ
            t.invokeDuelSkills[0] = duelSkills[1];  // 火炎剣 ANIMATION control
        }
        else if( attackMethod[i]=="漆黒"){
            t.invokeDuelSkills = new Skill[1];   // こうげきしゃ
            t.invokeDuelSkills[0] = duelSkills[2];  // 月光剣 ANIMATION control
        }
        else if( attackMethod[i]=="固有マサムネ"){
            t.invokeDuelSkills = new Skill[1];   // こうげきしゃ
            t.invokeDuelSkills[0] = duelSkills[4];  // 薙払 ANIMATION control
        }
        else if( attackMethod[i]=="固有ルーン"){
            t.invokeDuelSkills = new Skill[1];   // こうげきしゃ
            t.invokeDuelSkills[0] = duelSkills[5];  // 双竜破 ANIMATION control
        }
        else if( attackMethod[i]=="固有パラシュ"){
            t.invokeDuelSkills = new Skill[1];
            t.invokeDuelSkills[0] = duelSkills[6];  // 乱舞 ANIMATION control
        }
        else if( attackMethod[i]=="固有ロンギ"){
            t.invokeDuelSkills = new Skill[1];
            t.invokeDuelSkills[0] = duelSkills[7];    // 一騎当千 ANIMATION control
        }
        else if( attackMethod[i]=="固有レバ"){
            t.invokeDuelSkills = new Skill[1];   // こうげきしゃ
            t.invokeDuelSkills[0] = duelSkills[8];    // バンパイア ANIMATION control
            // This overrides the drainDamage set in the hit block. For example, hit plus 固有レバ
            // first sets drainDamage to 10 (damageNum) and ends at 5 (drainNum).
            t.drainDamage = drainNum;
            t.dispDrainDamage = drainNum;
        }
        else if( attackMethod[i]=="固有ミョル"){
            t.invokeDuelSkills = new Skill[1];   // こうげきしゃ
            t.invokeDuelSkills[0] = duelSkills[9];    // 血の一撃 ANIMATION control
            // As with 固有レバ, drainNum here replaces any damageNum-based drainDamage set by the hit
            // block.
            t.drainDamage = drainNum;
            t.dispDrainDamage = drainNum;
        }
        else if( attackMethod[i]=="固有ペルー"){
            t.invokeDuelSkills = new Skill[1];   // こうげきしゃ
            // Position 12 in duelSkills holds ID 400000013. This method adds no drain of its own,
            // though the hit block may already have set one.
            t.invokeDuelSkills[0] = duelSkills[12];
        }
        else if( attackMethod[i]=="固有みりん"){
            t.invokeDuelSkills = new Skill[1];   // こうげきしゃ
            // Position 14 in duelSkills holds ID 400000014. Drain is set here even when the
            // defence method is not a hit.
            t.invokeDuelSkills[0] = duelSkills[14];    // 禁踊・鳴鐘戦技
            t.drainDamage = drainNum;
            t.dispDrainDamage = drainNum;
        }
        else if( attackMethod[i]=="固有ねむ"){
            t.invokeDuelSkills = new Skill[1];   // こうげきしゃ ANIMATION control
            // Position 15 in duelSkills holds ID 400000017.
            t.invokeDuelSkills[0] = duelSkills[15];
        }
        else if( attackMethod[i]=="固有ピンキー"){
            t.invokeDuelSkills = new Skill[1];
            // Position 18 in duelSkills holds ID 400000015, and the drain values are set to
            // drainNum.
            t.invokeDuelSkills[0] = duelSkills[18];
            t.drainDamage = drainNum;
            t.dispDrainDamage = drainNum;
        }
        else if( attackMethod[i]=="固有もが"){
            t.invokeDuelSkills = new Skill[1];
            // Position 17 in duelSkills holds ID 400000016.
            t.invokeDuelSkills[0] = duelSkills[17];
        }
        else if( attackMethod[i]=="固有セレナ"){
            t.invokeDuelSkills = new Skill[1];   // こうげきしゃ ANIMATION control
            // Positions 19, 20 and 21, used by this branch and the next two, hold IDs 400000020,
            // 400000021 and 400000022.
            t.invokeDuelSkills[0] = duelSkills[19];
        }
        else if( attackMethod[i]=="固有ルナリス"){
            t.invokeDuelSkills = new Skill[1];
            t.invokeDuelSkills[0] = duelSkills[20];
        }
        else if( attackMethod[i]=="固有エクスカ"){
            t.invokeDuelSkills = new Skill[1];   // こうげきしゃ ANIMATION control
            t.invokeDuelSkills[0] = duelSkills[21];
        }
        else if( attackMethod[i]=="固有カノン"){
            t.invokeDuelSkills = new Skill[1];   // こうげきしゃ ANIMATION control
            t.invokeDuelSkills[0] = duelSkills[22];
            
            List<SuiseiResult> srs = new List<SuiseiResult>();
            // The number of sub-hits comes from the skill's effect that has the attack_count key.
            // Single throws unless exactly one effect has that key, and each sub-hit deals
            // damageNum/2.
            for(int j = 0; j < t.invokeDuelSkills[0].skill.Effects.Single(x => x.HasKey("attack_count")).GetInt("attack_count"); ++j)
            {
                SuiseiResult sr = new SuiseiResult();
                sr.isHit = true;
                sr.isCritical = false;
                sr.damage = damageNum/2;
                sr.dispDamage = sr.damage;
                sr.invokeDuelSkills = new Skill[0];
                sr.invokeDefenderDuelSkills = new Skill[0];
                srs.Add(sr);
            }
            t.suiseiResults = srs;
        }
        else if( attackMethod[i]=="固有エロース"){
            t.invokeDuelSkills = new Skill[1];   // こうげきしゃ
            // Position 23 in duelSkills holds ID 400000025.
            t.invokeDuelSkills[0] = duelSkills[23];    // 禁踊・青ねこけん
        }
        
        // The loser of the turn is left with 0 rest HP and the other side with 20. With "none",
        // both sides keep 20.
        if(whoDieInTurn[i] == "attacker"){
            t.attackerRestHp = 0;
            t.defenderRestHp = 20; // ダメージ換算後の体力
        }
        else if(whoDieInTurn[i] == "defender"){
            t.attackerRestHp = 20;
            t.defenderRestHp = 0;
        }
        else{
            t.attackerRestHp = 20;
            t.defenderRestHp = 20;
        }
            dtList.Add(t);
        }

        duelResult.turns = dtList.ToArray();
        Debug.Log("duelResult.turns = " + duelResult.turns);
        // Looks up key 21 in IntimateDuelSupport and attaches it to the attacking side only.
        duelResult.attackDuelSupport = MasterData.IntimateDuelSupport[21];
    }
    
    /// <summary>
    /// Copies the current value of every mirrored box into its field. It needs every box to exist,
    /// including all three per-turn entries.
    /// </summary>
    private void updateValueSelectBox()
    {
        distance = selectDistance.Value();
        timeScale = selectTimeScale.Value();
        duelMode = selectDuelMode.Value();
        attackGear = selectAttackGear.Value();
        defenseGear = selectDefenseGear.Value();
        mapID = selectMapID.Value();
        isBossBattle = selectIsBossBattle.Value();
        isFirstBossBattle = selectIsFirstBoss.Value();
        attackerMB = selectAttackMB.Value();
        defenderMB = selectDefenceMB.Value();
	// This field mirrors selectWhoDieInDuel, which rewriteDuelResult reads when it sets the
	// duel-level isDie flags.
	whoDieInDuel = selectWhoDieInDuel.Value();
        damaged = selectIsDamaged.Value();
        
        for(int i =0; i< 3; i++)
        {
            isEnableTurn[i] = selectIsEnebleThisTurn[i].Value();
            turnAttacker[i] = selectTurnAttacker[i].Value();
            attackMethod[i] = selectAttackMethod[i].Value();
            defenceMethod[i] = selectDefenceMethod[i].Value();
            whoDieInTurn[i] = selectWhoDieInTurn[i].Value();
        }
    }
    
    private void renderSelectBox()
    {
        selectDistance.Render();
        selectTimeScale.Render();
        selectDuelMode.Render();

        selectAttack.Render();
        selectAttackGear.Render();
        
        // The command-skill and parameter boxes are drawn only in colosseum mode. calcDuel still
        // reads their values in quest mode.
        if (duelMode == "colosseum")
        {
            selectAttackCommandSkill1Enable.Render ();
            selectAttackCommandSkill1.Render ();
            selectAttackCommandSkill2Enable.Render ();
            selectAttackCommandSkill2.Render ();
            selectAttackCommandSkill3Enable.Render ();
            selectAttackCommandSkill3.Render ();
            selectAttackCommandSkill4Enable.Render ();
            selectAttackCommandSkill4.Render ();
            selectAttackCommandSkill5Enable.Render ();
            selectAttackCommandSkill5.Render ();
            selectAttackParamaterChange.Render ();
        }
        
        selectDefense.Render();
        selectDefenseGear.Render ();

        if (duelMode == "colosseum")
        {
            selectDefenseCommandSkill1Enable.Render ();
            selectDefenseCommandSkill1.Render ();
            selectDefenseCommandSkill2Enable.Render ();
            selectDefenseCommandSkill2.Render ();
            selectDefenseCommandSkill3Enable.Render ();
            selectDefenseCommandSkill3.Render ();
            selectDefenseCommandSkill4Enable.Render ();
            selectDefenseCommandSkill4.Render ();
            selectDefenseCommandSkill5Enable.Render ();
            selectDefenseCommandSkill5.Render ();
            selectDefenseParamaterChange.Render ();
        }
        
        // Syncing at the end of rendering means the fields hold this frame's choices before OnGUI
        // checks the start button.
        updateValueSelectBox();
    }
    
    private void show(string label, object[] xs)
    {
        GUILayout.BeginHorizontal();
        GUILayout.Label(label, GUILayout.Width(60));
        foreach (var x in xs)
        {
            // "{0,4}" right-aligns each value to four characters, so 7 is shown as "   7". A null
            // entry would throw in ToString.
            GUILayout.Label(string.Format("{0,4}", x.ToString()), GUILayout.Width(50));
        }
        GUILayout.EndHorizontal();
    }
    
    private  IEnumerator calcDuel(bool start=false)
    {
        // With start set to true, the flag hides the UI on the next OnGUI call.
        isStart = start;
        
        // The static result must be recreated before any toBeUnit call, because toBeUnit writes
        // into it.
        duelResult = new DuelResult();
        
        // Any mode other than "quest" counts as colosseum.
        duelResult.isColosseum = (duelMode == "quest" ? false : true);

        var attackSkills = new List<Skill>();
        // Each enabled slot adds its skill with useTurn 1 and remain 10. Slots are added in order
        // 1 to 5, so enabling slots 2 and 4 gives a two-element list.
        if (selectAttackCommandSkill1Enable.Value() == true) {
            var skill = new Skill();
            skill.id = selectAttackCommandSkill1.Value ().ID;
            skill.useTurn = 1;
            skill.remain = 10;
            attackSkills.Add (skill);
        }
        if (selectAttackCommandSkill2Enable.Value() == true) {
            var skill = new Skill();
            skill.id = selectAttackCommandSkill2.Value ().ID;
            skill.useTurn = 1;
            skill.remain = 10;
            attackSkills.Add (skill);
        }
        if (selectAttackCommandSkill3Enable.Value() == true) {
            var skill = new Skill();
            skill.id = selectAttackCommandSkill3.Value ().ID;
            skill.useTurn = 1;
            skill.remain = 10;
            attackSkills.Add (skill);
        }
        if (selectAttackCommandSkill4Enable.Value() == true) {
            var skill = new Skill();
            skill.id = selectAttackCommandSkill4.Value ().ID;
            skill.useTurn = 1;
            skill.remain = 10;
            attackSkills.Add (skill);
        }
        if (selectAttackCommandSkill5Enable.Value() == true) {
            var skill = new Skill();
            skill.id = selectAttackCommandSkill5.Value ().ID;
            skill.useTurn = 1;
            skill.remain = 10;
            attackSkills.Add (skill);
        }
        var defenseSkills = new List<Skill>();
        if (selectDefenseCommandSkill1Enable.Value() == true) {
            var skill = new Skill();
            skill.id = selectDefenseCommandSkill1.Value ().ID;
            skill.useTurn = 1;
            skill.remain = 10;
            defenseSkills.Add (skill);
        }
        if (selectDefenseCommandSkill2Enable.Value() == true) {
            var skill = new Skill();
            skill.id = selectDefenseCommandSkill2.Value ().ID;
            skill.useTurn = 1;
            skill.remain = 10;
            defenseSkills.Add (skill);
        }
        if (selectDefenseCommandSkill3Enable.Value() == true) {
            var skill = new Skill();
            skill.id = selectDefenseCommandSkill3.Value ().ID;
            skill.useTurn = 1;
            skill.remain = 10;
            defenseSkills.Add (skill);
        }
        if (selectDefenseCommandSkill4Enable.Value() == true) {
            var skill = new Skill();
            skill.id = selectDefenseCommandSkill4.Value ().ID;
            skill.useTurn = 1;
            skill.remain = 10;
            defenseSkills.Add (skill);
        }
        if (selectDefenseCommandSkill5Enable.Value() == true) {
            var skill = new Skill();
            skill.id = selectDefenseCommandSkill5.Value ().ID;
            skill.useTurn = 1;
            skill.remain = 10;
            defenseSkills.Add (skill);
        }
        // First pass: it passes a null parameter and no skills, only to obtain a unit for
        // FromBeUnit.
        yield return toBeUnit(selectAttack.Value().ID, null, attackGear, true, null);
        //beAttack is call automatic by tobeUnit 
        attack = BattleParameter.FromBeUnit(duelResult.attack);
        // Second pass: it rebuilds the attacker with the derived BattleParameter and the chosen
        // command skills, replacing duelResult.attack.
        yield return toBeUnit(selectAttack.Value ().ID, attack, attackGear, true, attackSkills.ToArray ());
            // Gear kinds 5 and 6 get one magic bullet from the attacker's chosen skill. This must
            // come after the second toBeUnit, because toBeUnit empties magicBullets.
            if ((attackGear.kind_GearKind == 5) || (attackGear.kind_GearKind == 6))
            {
                var magicBullets = new GameCore.BL.MagicBullet[1];
			magicBullets[0] = new GameCore.BL.MagicBullet();
            	magicBullets[0].skillId = attackerMB.ID;
                duelResult.attack.magicBullets = magicBullets;
            }

        yield return toBeUnit(selectDefense.Value ().ID, null, defenseGear, false, null);
        //beAttack is call automatic by tobeUnit 
        defense = BattleParameter.FromBeUnit(duelResult.defense);
        yield return toBeUnit(selectDefense.Value ().ID, defense, defenseGear, false, defenseSkills.ToArray ());
            // Same two-pass build and magic-bullet rule for the defender, using defenderMB.
            if ((defenseGear.kind_GearKind == 5) || (defenseGear.kind_GearKind == 6))
            {
                var magicBullets = new GameCore.BL.MagicBullet[1];
			magicBullets[0] = new GameCore.BL.MagicBullet();
            	magicBullets[0].skillId = defenderMB.ID;
                duelResult.defense.magicBullets = magicBullets;
            }

        // Both _unit values are reapplied here after the units are built, one from each side's
        // selected unit.
        duelResult.attack.playerUnit._unit = selectAttack.Value ().ID;
        duelResult.defense.playerUnit._unit = selectDefense.Value ().ID;
        // The same 800000 cutoff as in toBeUnit decides who the player is. An attacker ID below it
        // makes the attacker player-controlled and the defender an enemy; otherwise the roles
        // swap.
        if (selectAttack.Value ().ID < 800000)
        {
            duelResult.isPlayerAttack = true;
            duelResult.attack.playerUnit.is_enemy = false;
            duelResult.defense.playerUnit.is_enemy = true;
            
            duelResult.attack.isPlayerControl = true;
            duelResult.defense.isPlayerControl = false;
        }
        else
        {
            duelResult.isPlayerAttack = false;
            duelResult.attack.playerUnit.is_enemy = true;
            duelResult.defense.playerUnit.is_enemy = false;
            
            duelResult.attack.isPlayerControl = false;
            duelResult.defense.isPlayerControl = true;
        }

        
        // stage 用
        duelResult.attackAttackStatus = new AttackStatus();
        // Uses landform key 1 for both sides, null for the second and sixth arguments, and empty
        // unit arrays. The final true is what sets this stage status apart from
        // defenseAttackStatus.
        duelResult.attackAttackStatus.duelParameter = BeforeDuelParameter.CreateSingle(
            duelResult.attack,
            null,
            MasterData.BattleLandform[1],
            new Unit[0],
            
            duelResult.defense,
            null,
            MasterData.BattleLandform[1],
            new Unit[0],
            true
        );
        // "down" doubles nine attacker stats on the stage status and sets AttackCount to 2. For
        // example, Hit 80 becomes 160.
        if (selectAttackParamaterChange.Value () == "down")
        {
            duelResult.attackAttackStatus.duelParameter.attackerUnitParameter.PhysicalAttack *= 2;
            duelResult.attackAttackStatus.duelParameter.attackerUnitParameter.PhysicalDefense *= 2;
            duelResult.attackAttackStatus.duelParameter.attackerUnitParameter.MagicAttack *= 2;
            duelResult.attackAttackStatus.duelParameter.attackerUnitParameter.MagicDefense *= 2;
            duelResult.attackAttackStatus.duelParameter.attackerUnitParameter.Hit *= 2;
            duelResult.attackAttackStatus.duelParameter.attackerUnitParameter.Critical *= 2;
            duelResult.attackAttackStatus.duelParameter.attackerUnitParameter.Evasion *= 2;
            duelResult.attackAttackStatus.duelParameter.attackerUnitParameter.CriticalEvasion *= 2;
            duelResult.attackAttackStatus.duelParameter.attackerUnitParameter.AttackSpeed *= 2;
            duelResult.attackAttackStatus.duelParameter.AttackCount = 2;
        }

        // colosseum new用
        duelResult.colosseumNewAAS = new AttackStatus ();
        // The colosseum-new status is built with the same arguments as the stage status, so the
        // two differ only through the parameter-change selection.
        duelResult.colosseumNewAAS.duelParameter = BeforeDuelParameter.CreateSingle(
            duelResult.attack,
            null,
            MasterData.BattleLandform[1],
            new Unit[0],
            
            duelResult.defense,
            null,
            MasterData.BattleLandform[1],
            new Unit[0],
            true
        );
        // "up" applies the same doubling, but to the colosseum-new status instead of the stage
        // status.
        if (selectAttackParamaterChange.Value () == "up")
        {
            duelResult.colosseumNewAAS.duelParameter.attackerUnitParameter.PhysicalAttack *= 2;
            duelResult.colosseumNewAAS.duelParameter.attackerUnitParameter.PhysicalDefense *= 2;
            duelResult.colosseumNewAAS.duelParameter.attackerUnitParameter.MagicAttack *= 2;
            duelResult.colosseumNewAAS.duelParameter.attackerUnitParameter.MagicDefense *= 2;
            duelResult.colosseumNewAAS.duelParameter.attackerUnitParameter.Hit *= 2;
            duelResult.colosseumNewAAS.duelParameter.attackerUnitParameter.Critical *= 2;
            duelResult.colosseumNewAAS.duelParameter.attackerUnitParameter.Evasion *= 2;
            duelResult.colosseumNewAAS.duelParameter.attackerUnitParameter.CriticalEvasion *= 2;
            duelResult.colosseumNewAAS.duelParameter.attackerUnitParameter.AttackSpeed *= 2;
            duelResult.colosseumNewAAS.duelParameter.AttackCount = 2;
        }



	duelResult.defenseAttackStatus = new AttackStatus();
        // The defense statuses are the defender against the attacker; the final flag is false
        // only for this defense stage status.
        duelResult.defenseAttackStatus.duelParameter = BeforeDuelParameter.CreateSingle(
            duelResult.defense,
            null,
            MasterData.BattleLandform[1],
            new Unit[0],
            
            duelResult.attack,
            null,
            MasterData.BattleLandform[1],
            new Unit[0],
            false
        );
        // The defender's "down" choice doubles the defender-side stage status, where the defender
        // is in the attacker role.
        if (selectDefenseParamaterChange.Value () == "down")
        {
            duelResult.defenseAttackStatus.duelParameter.attackerUnitParameter.PhysicalAttack *= 2;
            duelResult.defenseAttackStatus.duelParameter.attackerUnitParameter.PhysicalDefense *= 2;
            duelResult.defenseAttackStatus.duelParameter.attackerUnitParameter.MagicAttack *= 2;
            duelResult.defenseAttackStatus.duelParameter.attackerUnitParameter.MagicDefense *= 2;
            duelResult.defenseAttackStatus.duelParameter.attackerUnitParameter.Hit *= 2;
            duelResult.defenseAttackStatus.duelParameter.attackerUnitParameter.Critical *= 2;
            duelResult.defenseAttackStatus.duelParameter.attackerUnitParameter.Evasion *= 2;
            duelResult.defenseAttackStatus.duelParameter.attackerUnitParameter.CriticalEvasion *= 2;
            duelResult.defenseAttackStatus.duelParameter.attackerUnitParameter.AttackSpeed *= 2;
            duelResult.defenseAttackStatus.duelParameter.AttackCount = 2;
        }
        
        // colosseum new用
        duelResult.colosseumNewDAS = new AttackStatus ();
        // The defender-side colosseum-new status passes true, unlike the defender stage status.
        duelResult.colosseumNewDAS.duelParameter = BeforeDuelParameter.CreateSingle(
            duelResult.defense,
            null,
            MasterData.BattleLandform[1],
            new Unit[0],
            
            duelResult.attack,
            null,
            MasterData.BattleLandform[1],
            new Unit[0],
            true
        );
        // The defender's "up" choice doubles the defender-side colosseum-new status.
        if (selectDefenseParamaterChange.Value () == "up")
        {
            duelResult.colosseumNewDAS.duelParameter.attackerUnitParameter.PhysicalAttack *= 2;
            duelResult.colosseumNewDAS.duelParameter.attackerUnitParameter.PhysicalDefense *= 2;
            duelResult.colosseumNewDAS.duelParameter.attackerUnitParameter.MagicAttack *= 2;
            duelResult.colosseumNewDAS.duelParameter.attackerUnitParameter.MagicDefense *= 2;
            duelResult.colosseumNewDAS.duelParameter.attackerUnitParameter.Hit *= 2;
            duelResult.colosseumNewDAS.duelParameter.attackerUnitParameter.Critical *= 2;
            duelResult.colosseumNewDAS.duelParameter.attackerUnitParameter.Evasion *= 2;
            duelResult.colosseumNewDAS.duelParameter.attackerUnitParameter.CriticalEvasion *= 2;
            duelResult.colosseumNewDAS.duelParameter.attackerUnitParameter.AttackSpeed *= 2;
            duelResult.colosseumNewDAS.duelParameter.AttackCount = 2;
        }
        
        // Both damage values start at 1. The damage for each turn comes from the DuelTurn objects
        // built in rewriteDuelResult.
        duelResult.attackDamage = 1;
        duelResult.defenseDamage = 1;
        
        if (start)
        {
            // The scripted turns are applied before the scene change, so the duel scene receives
            // the fully built result.
            rewriteDuelResult();
            startDuel();
        }
    }
    
    private void startDuel()
    {

        try
        {
            // Both animator controller names are read before any stage setup. An
            // InvalidOperationException during these reads logs an error and returns, so the scene
            // is not changed.
            var beAttackerAnimeName = duelResult.attack.playerUnit.duelAnimatorControllerName;
            var beDefenderAnimeName = duelResult.defense.playerUnit.duelAnimatorControllerName;
            
            Debug.Log("[duelDebugger] attacker anime = " + beAttackerAnimeName);
            Debug.Log("[duelDebugger] defender anime = " + beDefenderAnimeName);
        }
        catch (InvalidOperationException)
        {
            Debug.LogError("[duelDebugger] Load animator Controller will fail!!!");
            return;
        }
        
        var dsEnv = new DuelEnvironment();
        
        // storys is set to null, so the environment carries no story data.
        dsEnv.storys = null;

        if (duelResult.isColosseum)
        {
            // In colosseum mode the selected map's ID is passed straight to the Stage constructor.
            dsEnv.stage = new GameCore.BL.Stage(mapID.ID );
        }
        else
        {
            // In quest mode the first BattleStage whose map matches the selected map is used.
            // First throws when no stage uses that map.
            var stage = MasterData.BattleStageList.Where(x => x.map.ID == mapID.ID ).First();
            dsEnv.stage = new GameCore.BL.Stage(stage.ID);
        }
        
        // Hands off to the coroutine overload, because loading the lightmap has to wait on a
        // future.
        StartCoroutine(startDuel(dsEnv));
        return;
    }

	private IEnumerator startDuel(DuelEnvironment env)
	{
		if (duelResult.isColosseum == false)
		{
			var stage = env.stage.stage;
			
			// Quest duels install a single lightmap with only the far map set. The lightmap can be
			// used only after its future completes, hence the wait.
			UnityEngine.LightmapSettings.lightmapsMode = LightmapsMode.Single;
			
			var ld0 = new LightmapData();
			var duelFarF = stage.map.LoadDuelFarLightmap();
			
			yield return duelFarF.Wait();
			
			ld0.lightmapFar = duelFarF.Result;
			UnityEngine.LightmapSettings.bakedColorSpace = ColorSpace.Gamma;
			UnityEngine.LightmapSettings.lightmaps = new[] { ld0 };
		}
				
		// duelResult and env are passed as scene arguments to "battle018_1", with true as the
		// second argument.
		Singleton<NGSceneManager>.GetInstance().changeScene("battle018_1", true, duelResult, env);

	}

    private void startPrepare()
    {
        // Runs the coroutine below, which prepares a battle layout instead of a duel.
        StartCoroutine(_startPrepare());
    }

    private IEnumerator _startPrepare()
    {
        Unit beAttack = null;
        // toBeUnit writes into the static duelResult, so a DuelResult must already exist when this
        // runs.
        yield return toBeUnit(selectAttack.Value().ID, attack, attackGear);
        Unit beDefense = null;
        yield return toBeUnit(selectDefense.Value().ID, defense, defenseGear, isAttacker:false);
        
        var attackPosition = new UnitPosition();
        var defensePosition = new UnitPosition();
        
        attackPosition.unit = beAttack;
        // The attacker is placed at row 0, column 0, and the defender at row 0, column distance.
        // For example, distance 3 puts them three columns apart.
        attackPosition.row = 0;
        attackPosition.column = 0;
        
        defensePosition.unit = beDefense;
        defensePosition.row = 0;
        defensePosition.column = distance;
        
        var bm = Singleton<NGBattleManager>.GetInstance();
        bm.battleInfo = new GameCore.BattleInfo();
        // Random.Range with integer bounds leaves out the upper bound, so stageId is 1, 2 or 3.
        bm.battleInfo.stageId = UnityEngine.Random.Range (1,4);
        
        // initBattle must finish before the scene changes, because the next scene receives the
        // battle manager in its initialized state.
        yield return bm.initBattle();
        
        Singleton<NGSceneManager>.GetInstance().changeScene("battleUI_04", true, attackPosition, defensePosition);
    }
}
