/*
 * Tests the duel rules and the two duel debug screens. The screen tests press buttons through Host
 * and read the drawn labels in GUI.Drawn. Once "start duel" loads the duel scene, they read the
 * DuelResult and DuelEnvironment that Battle0181Scene kept. The rule tests call BattleFuncs
 * directly on units built by the helpers below, which differ only in gear, dexterity, agility and
 * magic bullets. The constructor puts one owned unit and two items into SMManager before each
 * test, and the screens take their units and gear from there.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GameCore;
using SM;
using UnityEngine;
using Xunit;

/// <summary>The duel scene as the tests stand it in: it keeps what it was started with.</summary>
public class Battle0181Scene : NGSceneBase
{
    public DuelResult result;
    public DuelEnvironment env;

    /// <summary>
    /// Only stores its arguments, and the enumerator ends at once, so the scene's start finishes in
    /// one step and the tests can read what the duel was started with.
    /// </summary>
    public IEnumerator onStartSceneAsync(DuelResult result, DuelEnvironment env)
    {
        this.result = result;
        this.env = env;
        yield break;
    }
}

public class BattleTests : GameTest
{
    /// <summary>The player holds アリス with no growth and two gear items, as the debug screens need.</summary>
    public BattleTests()
    {
        // Owned equips item 11 with gear 101, and item 11 is one of the two items given next, so
        // the unit's equip_gear_ids point at an item the player holds.
        SMManager.Change(new[] { Owned(1001, 101) });
        SMManager.Change(new[] { Item(11, 101), Item(12, 103) });
    }

    private static PlayerItem Item(int id, int gearId)
    {
        // Each item is one level-1 piece of the given gear; id is the player's item id that
        // equip_gear_ids refers to.
        return new PlayerItem { id = id, _entity_type = 3, entity_id = gearId, gear_level = 1, quantity = 1 };
    }

    private static PlayerUnit Owned(int unitId, int gearId, int dexterity = 0, int agility = 0)
    {
        // Each status is built from its level alone, and every stat but agility and dexterity gets
        // level 0, so only those two can differ between the units built here.
        Func<int, PlayerUnitStatus> s = level => new PlayerUnitStatus { level = level };
        // The unit always has id 1, move 4 and no skills, and it always equips item 11, whatever
        // gear is asked; primary_equipped_gear is a fresh item 11 holding that gear.
        return new PlayerUnit
        {
            id = 1, _unit = unitId, level = 1, move = 4, hp = s(0), strength = s(0), vitality = s(0), intelligence = s(0),
            mind = s(0), agility = s(agility), dexterity = s(dexterity), lucky = s(0), skills = new PlayerUnitSkills[0],
            equip_gear_ids = new int?[] { 11 }, primary_equipped_gear = Item(11, gearId),
        };
    }

    private static BL.Unit Unit(int unitId, int gearId, int dexterity = 0, int agility = 0, params int[] bullets)
    {
        // The weapon's gearId is set to the same gear as the player unit's equipped item, so both
        // agree; each bullet id becomes one magic bullet, in the order given.
        return new BL.Unit
        {
            unitId = unitId, playerUnit = Owned(unitId, gearId, dexterity, agility), weapon = new BL.Weapon { gearId = gearId },
            skills = new BL.Skill[0], magicBullets = bullets.Select(x => new BL.MagicBullet { skillId = x }).ToArray(),
        };
    }

    private static BL.Panel Plain(int column)
    {
        // Every panel is on row 0, and the tests pass the distance from Plain(0) as the column:
        // Plain(2) stands two panels from Plain(0).
        return new BL.Panel(0, column, 1);
    }

    /// <summary>Opens a select box and chooses the item.</summary>
    private static void Pick(string box, string item)
    {
        Host.Press(box);
        Host.Press(item);
    }

    /// <summary>A row of DuelTestScript's tables as the screen draws it.</summary>
    private static string Row(string label, params int[] values)
    {
        // Each value is right-aligned in four characters: Row("gear106", 8, 0) gives "label:
        // gear106 | label:    8 | label:    0".
        return string.Join(" | ", new[] { "label: " + label }.Concat(values.Select(x => "label: " + string.Format("{0,4}", x))));
    }

    [Fact]
    public void DuelTestScriptShowsTheChosenUnitsOnTheirTerrainAtTheDistanceAndStartsTheirDuel()
    {
        Host.Open("DuelTestScript");
        Pick("distance", "2");
        Pick("attack", "1014 [熟練]ベル 斧兵");
        Pick("wepon", "106 ロングスピア 8 1-2");
        Pick("counter", "107 ショートボウ 2-2");
        Pick("defensePanel", "3 山");
        Host.Press("recalculation parameter");

        Assert.Contains(Row("* attack", 44, 12, 9, 3, 4, 6, 8, 5), GUI.Drawn);
        Assert.Contains(Row("* defense", 34, 8, 7, 3, 4, 8, 8, 5), GUI.Drawn);
        Assert.Contains(Row("gear106", 8, 0, 0, 0, 0, 0, 0, 0), GUI.Drawn);
        Assert.Contains(Row("panel3", 0, 0, 2, 1, 0, 20, 0, 0), GUI.Drawn);
        // ベル: attack 15 + 8 against アリス's defence 8 + 2 on the mountain, hit 24 against evasion
        // 17 + 20; アリス shoots back from 2 panels, attack 11 + 5 against 10, hit 34 against 14, and
        // strikes twice as the faster (speed 10 - 2 against 8 - 6).
        Assert.Contains("label: attackStatus: 13", GUI.Drawn);
        Assert.Contains("label: defenseStatus: 6", GUI.Drawn);
        Assert.Contains("label: --- turns(3) ---", GUI.Drawn);
        Assert.Contains("label: > miss ", GUI.Drawn);

        Host.Press("start duel");

        var duel = Scenes.sceneObject.GetComponent<Battle0181Scene>();
        // The three turns are ベル's strike and then アリス's two counters, as the turns(3) table
        // showed.
        Assert.Equal(new[] { true, false, false }, duel.result.turns.Select(x => x.isAtackker));
        Assert.Equal(1014, duel.result.attack.playerUnit.unit.ID);
        Assert.Equal(1100002, duel.env.stage.stage.ID);
        // The duel scene is set up with exactly one lightmap, and that lightmap has a far map.
        Assert.NotNull(LightmapSettings.lightmaps.Single().lightmapFar);

        // Back on the screen, its choices kept, ベル takes a shortbow and アリス a bronze sword, which
        // does not reach 2 panels: no counter, and ベル's shot still drawn.
        Host.Open("DuelTestScript");
        Pick("wepon", "107 ショートボウ 5 2-2");
        Pick("counter", "101 ブロンズソード 1-1");
        Host.Press("recalculation parameter");

        // Everything drawn from the turns header on; with one turn, only the attacker's status,
        // "none" for the defence and the single result line follow.
        var turns = GUI.Drawn.SkipWhile(x => x != "label: --- turns(1) ---").ToList();
        Assert.Equal(new[] { "label: attackStatus: 10", "label: defenseStatus: none", "label: > miss " }, turns.Skip(1));
    }

    [Fact]
    public void DuelTestScriptHandsTheBattleToThePrepareScene()
    {
        Host.Open("DuelTestScript");
        Host.Press("change battle prepare scene");

        Assert.Equal("battleUI_04", Scenes.sceneName);
        // Any stage id from 1 to 3 passes, so the test does not rest on which of them the screen
        // hands over.
        Assert.InRange(Singleton<NGBattleManager>.GetInstance().battleInfo.stageId, 1, 3);
    }

    [Fact]
    public void DuelDebuggerStartsTheDuelOfTheChosenUnitsWithTheChosenTurns()
    {
        Host.Open("duelDebugger");
        Pick("defense", "1014 [熟練]ベル 斧兵");
        Pick("wepon", "101 ブロンズソード 5 1-1");
        Pick("counter", "104 アイアンアクス 1-1");
        Pick("攻撃方法", "critical");
        Pick("防御方法", "guard");
        Host.Press("start duel");

        var duel = Scenes.sceneObject.GetComponent<Battle0181Scene>();
        var result = duel.result;
        Assert.Equal(new[] { 1001, 1014 }, new[] { result.attack.playerUnit.unit.ID, result.defense.playerUnit.unit.ID });
        // The attacker keeps the bronze sword chosen under "wepon", and ベル takes the axe chosen as
        // "counter".
        Assert.Equal(new[] { 101, 104 }, new[] { result.attack.playerUnit.equippedGear.gear.ID, result.defense.playerUnit.equippedGear.gear.ID });
        // Each status is its side against the other: アリス has 34 hp, ベル 44.
        foreach (var s in new[] { result.attackAttackStatus, result.colosseumNewAAS })
        {
            Assert.Equal(new[] { 34, 44 }, new[] { s.duelParameter.attackerUnitParameter.Hp, s.duelParameter.defenderUnitParameter.Hp });
        }
        foreach (var s in new[] { result.defenseAttackStatus, result.colosseumNewDAS })
        {
            Assert.Equal(new[] { 44, 34 }, new[] { s.duelParameter.attackerUnitParameter.Hp, s.duelParameter.defenderUnitParameter.Hp });
        }
        // With critical chosen for the attack and guard for the defence, the duel has exactly one
        // turn, a critical of 15 damage.
        var turn = result.turns.Single();
        Assert.True(turn.isCritical);
        Assert.Equal(15, turn.damage);
        Assert.Equal(1, duel.env.stage.stage.ID);
        Assert.NotNull(LightmapSettings.lightmaps.Single().lightmapFar);
    }

    [Fact]
    public void AStrikeHitsAndIsCriticalWhenItsRollsAreUnderTheDisplayedRates()
    {
        var attack = Unit(1001, 101, dexterity: 80);
        var defense = Unit(1001, 101, agility: 60);
        var status = BattleFuncs.getAttackStatusArray(attack, Plain(0), new BL.Unit[0], defense, Plain(1), new BL.Unit[0]).Single();
        var counter = BattleFuncs.getCounterAttack(attack, Plain(0), new BL.Unit[0], defense, Plain(1), new BL.Unit[0]);
        Assert.Equal(new[] { 40, 39 }, new[] { status.duelParameter.DisplayHit, status.duelParameter.DisplayCritical });
        var seen = new HashSet<string>();
        // For each seed the duel is run once. The generator is then reseeded with the same seed,
        // so the loop redraws the same numbers in the same order: one Range(0, 100) for the hit
        // and one for the critical, per turn.
        for (int seed = 0; seed < 30; seed++)
        {
            UnityEngine.Random.InitState(seed);
            var turns = BattleFuncs.calcDuel(status, attack, 200, Plain(0), defense, 200, Plain(1), false).turns;
            UnityEngine.Random.InitState(seed);
            foreach (var t in turns)
            {
                // An attacker's turn is judged by the attack's parameters, a counter by the
                // defender's.
                var p = (t.isAtackker ? status : counter).duelParameter;
                var hit = UnityEngine.Random.Range(0, 100) < p.DisplayHit;
                var critical = UnityEngine.Random.Range(0, 100) < p.DisplayCritical && hit;
                Assert.Equal(new[] { hit, critical }, new[] { t.isHit, t.isCritical });
                // A miss does 0 damage and a critical three times DisplayPhysicalAttack: with 5 it
                // would do 15.
                Assert.Equal(hit ? p.DisplayPhysicalAttack * (critical ? 3 : 1) : 0, t.damage);
                seen.Add(hit + " " + critical);
            }
        }
        // A critical needs a hit, so only three outcomes exist (miss, hit, critical hit), and
        // thirty seeds must show all of them.
        Assert.Equal(3, seen.Count);
    }

    [Theory]
    [InlineData(101, 1, true)]
    [InlineData(101, 2, false)]
    [InlineData(107, 1, false)]
    [InlineData(107, 2, true)]
    public void TheDefenderStrikesBackOnlyWithinItsWeaponsRange(int gearId, int distance, bool counters)
    {
        // The attacker holds the spear (gear 106). The defender's bronze sword (101) reaches only
        // 1 and the shortbow (107) only 2, so each counters at just one of the two distances.
        var attack = Unit(1001, 106);
        var defense = Unit(1001, gearId);
        var status = BattleFuncs.getAttackStatusArray(attack, Plain(0), new BL.Unit[0], defense, Plain(distance), new BL.Unit[0]).Single();

        Assert.Equal(counters, BattleFuncs.getCounterAttack(attack, Plain(0), new BL.Unit[0], defense, Plain(distance), new BL.Unit[0]) != null);
        // The range is checked twice: by getCounterAttack and by whether calcDuel gives the
        // defender any turn.
        Assert.Equal(counters, BattleFuncs.calcDuel(status, attack, 200, Plain(0), defense, 200, Plain(distance), false).turns.Any(x => !x.isAtackker));
    }

    [Theory]
    [InlineData(1, "ブロンズソード 炎弾")]
    [InlineData(2, "炎弾 氷弾")]
    [InlineData(3, "氷弾")]
    [InlineData(4, "")]
    public void AUnitAttacksWithItsWeaponAndEachMagicBulletInRange(int distance, string ways)
    {
        // Given the sword's reach of 1, the cases show 炎弾 reaching 1 to 2 and 氷弾 2 to 3; at 4
        // nothing reaches and the array is empty.
        var attack = Unit(1001, 101, 0, 0, 400000003, 400000004);
        var statuses = BattleFuncs.getAttackStatusArray(attack, Plain(0), new BL.Unit[0], Unit(1001, 101), Plain(distance), new BL.Unit[0]);

        // Statuses are named in array order, by the bullet's name when magic and by the weapon's
        // gear name otherwise, so the weapon's status comes first.
        Assert.Equal(ways, string.Join(" ", statuses.Select(x => x.isMagic ? x.magicBullet.name : attack.weapon.gear.name)));
        // A bullet's power (6, 4) adds to the magic attack of 3 + 5 + 5 and its weight (2, 1) slows
        // the strike (speed 8 - 3).
        Assert.All(statuses.Where(x => x.isMagic), x => Assert.Equal(
            new[] { 13 + x.magicBullet.power, 5 - x.magicBullet.weight },
            new[] { x.duelParameter.attackerUnitParameter.MagicAttack, x.duelParameter.attackerUnitParameter.AttackSpeed }));
    }

    [Theory]
    [InlineData(10, 2, new[] { true, false, true })]
    [InlineData(0, 1, new[] { true, false })]
    public void TheFasterAttackerStrikesOnceMore(int agility, int count, bool[] order)
    {
        // With agility 10 the attacker is faster: attackCount is 2 and the turns run attacker,
        // defender, attacker. With equal agility it strikes once and the defender counters once.
        var attack = Unit(1001, 101, agility: agility);
        var defense = Unit(1001, 101);
        var status = BattleFuncs.getAttackStatusArray(attack, Plain(0), new BL.Unit[0], defense, Plain(1), new BL.Unit[0]).Single();

        Assert.Equal(count, status.attackCount);
        Assert.Equal(order, BattleFuncs.calcDuel(status, attack, 200, Plain(0), defense, 200, Plain(1), false).turns.Select(x => x.isAtackker));
    }
}
