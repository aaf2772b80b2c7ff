using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using AI.Algorithm;
using GameCore;
using UnityEngine;
using Xunit;

/// <summary>
/// The AI test screen on the stages of the data files: the first, 草原 (1), has two ウルフ at 1x4
/// and 3x4 and the first deck's five units on the bottom row (アリス, ベル, フローラ, [熟練]アリス,
/// ダイアナ, ids 1 to 5; the ウルフ are 6 and 7); 山道 (2) has its enemies at 2x4 and 4x3.
/// </summary>
public class AiTests : GameTest
{
    public AiTests()
    {
        Host.Open("AiTest");
    }

    private static BE Env
    {
        get { return Singleton<NGBattleManager>.GetInstance().environment; }
    }

    /// <summary>The cells of the panel grid as drawn, the top row first.</summary>
    private static string[] Cells()
    {
        var grid = GUI.Drawn.Select(line => Regex.Matches(line, @"\*?\[([^\]]*)\]")).First(m => m.Count == 25);
        return grid.Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
    }

    /// <summary>The grid cell of column x, row y (row 0 at the bottom of a 5 x 5 field).</summary>
    private static int Cell(int x, int y)
    {
        return x + (4 - y) * 5;
    }

    private static BL.UnitPosition Player(int id)
    {
        return Env.unitPositions.value.Single(x => x.unit.isPlayerControl && x.unit.playerUnit.id == id);
    }

    private static void Place(BL.UnitPosition up, int x, int y)
    {
        var ai = Env.getAIUnit(up.unit);
        up.column = ai.column = x;
        up.row = ai.row = y;
    }

    [Fact]
    public void TheFirstStageIsShownWithItsUnitsWhereTheyStand()
    {
        var cells = Cells();

        Assert.Contains("label: -- 草原(1) 5 x 5  5 vs 2", GUI.Drawn);
        Assert.Equal(new[] { "x 6 ", "x 7 " }, new[] { cells[Cell(1, 4)], cells[Cell(3, 4)] });
        Assert.Equal(new[] { "- 1 ", "- 2 ", "- 3 ", "- 4 ", "- 5 " }, Enumerable.Range(0, 5).Select(x => cells[Cell(x, 0)]));
        Assert.Equal(18, cells.Count(x => x == ""));
    }

    [Fact]
    public void AChosenUnitShowsItsMoveScoresBestAttacksAndTheScoresOfAPressedPanel()
    {
        Host.Press("- 3 ");
        var cells = Cells();

        Assert.Contains("label: -- Select フローラ  2x0 (AI Score)オークスタッフ (3, 1-2)", GUI.Drawn);
        Assert.Contains("label: 炎弾(6, -3, 1-2)", GUI.Drawn);
        // 修道士の型: a move scores 20 - danger * 6 - distance + ally * 2 + heal * 10; on 3x3 both
        // ウルフ can attack (danger 2) and one is a panel away, on 2x1 both can and the nearer is 4
        // panels away. The staff's 15.32 beats 炎弾's 5.13,
        // though the text "5.13" sorts after "15.32".
        Assert.Equal("7\n15.32 オークスタッフ", cells[Cell(3, 3)]);
        Assert.Equal("4", cells[Cell(2, 1)]);

        Host.Press("7\n15.32 オークスタッフ");

        Assert.Contains("label: 平地 Hit(0) Avoid(0 Critical(0) Heal(0) Cost(1)", GUI.Drawn);
        Assert.Contains("label: -- AI Score", GUI.Drawn);
        Assert.Contains("label: 7 move (+ (+ (- (- 20 (* danger=2 6)) distance=1) (* ally=0 2)) (* heal=0 10))\n"
            + "15.32 オークスタッフ x 7  (- (+ (/ (* damage=28 hit=19) 100) (* kill=1 10)) (/ (* counter_damage=0 counter_hit=0) 25))\n"
            + "5.13 炎弾 x 7  (- (+ (/ (* damage=27 hit=19) 100) (* kill=0 10)) (/ (* counter_damage=0 counter_hit=0) 25))", GUI.Drawn);

        Host.Press("UNIT(off)");

        Assert.Contains(GUI.Drawn, x => x.Contains("- 3    2x0   34/34   フローラ   オークスタッフ(1-2)") && x.Contains("x 7    3x4   28/28   ウルフ   獣の爪(1-1)"));
    }

    [Fact]
    public void AStageChangeShowsTheNewStagesGridWithNoUnitChosen()
    {
        Host.Press("- 3 ");
        Host.Press("Stage");
        Host.Press("2 山道");
        var cells = Cells();

        Assert.Contains("label: -- 山道(2) 5 x 5  5 vs 2", GUI.Drawn);
        Assert.Equal(new[] { "x 6 ", "x 7 " }, new[] { cells[Cell(2, 4)], cells[Cell(4, 3)] });
        Assert.Equal(18, cells.Count(x => x == ""));
        Assert.DoesNotContain(GUI.Drawn, x => x.StartsWith("label: -- Select"));
    }

    [Fact]
    public void ChangeBattleWithNoBattleManagerLoadsTheFirstStage()
    {
        Object.Destroy(Singleton<NGBattleManager>.GetInstance());
        Engine.Tick();
        Host.Press("change battle");

        Assert.Contains("label: -- 草原(1) 5 x 5  5 vs 2", GUI.Drawn);
    }

    [Fact]
    public void DeckResetPutsSixCopiesOfTheFirstUnitWithTheFirstEnemysStatsOnTheField()
    {
        Host.Press("Deck Reset");
        Host.Press("UNIT(off)");

        Assert.Contains("label: -- 草原(1) 5 x 5  6 vs 2", GUI.Drawn);
        Assert.Equal("- 6 ", Cells()[Cell(0, 1)]);
        // アリス's hp 14 and her job's 20 with the first ウルフ's 28 as the growth.
        var units = GUI.Drawn.Single(x => x.StartsWith("label: -- units(ai)"));
        Assert.Equal(6, Regex.Matches(units, @"   62/62   アリス   ブロンズソード\(1-1\)").Count);
        Assert.Contains("- 6    0x1   62/62", units);
    }

    [Fact]
    public void AiScoringWritesTheOptionsToTheCsvAndOpensItInTheSpreadsheet()
    {
        Host.Press("AI Scoring");

        var path = Application.temporaryCachePath + "/ai.csv";
        Assert.Contains("write ai score " + path, Debug.Logs);
        var lines = File.ReadAllLines(path);
        var headers = lines.Select((x, i) => i).Where(i => lines[i].EndsWith("Score,Unit,From,To,Target,Attack,Hit,AttackCount,CounterAttack,CounterHit,CounterAttackCount")).ToArray();
        Assert.Equal(new[] { "1  アリス", "2  ベル", "3  フローラ", "4  [熟練]アリス", "5  ダイアナ" }, headers.Select(i => lines[i + 1].Split(',')[1]));
        Assert.Contains(" - distance,", lines.Skip(headers[0]).TakeWhile(x => x != "").Select(x => x.Substring(0, x.IndexOf(',') + 1)));
    }

    [Fact]
    public void TheAiChosenInItsBoxIsTheOneAiScoringExports()
    {
        Host.Press("AI Scoring");
        int simple = File.ReadAllLines(Application.temporaryCachePath + "/ai.csv").Count(x => x.EndsWith("CounterAttackCount"));
        Host.Press("AI");
        Host.Press("WorkList");
        Host.Press("AI Scoring");
        int workList = File.ReadAllLines(Application.temporaryCachePath + "/ai.csv").Count(x => x.EndsWith("CounterAttackCount"));

        Assert.Equal(5, simple);
        Assert.True(workList > simple);
    }

    [Theory]
    [InlineData(2, 3, true, true)]
    [InlineData(2, 4, false, false)]
    [InlineData(1, 2, true, true)]
    [InlineData(0, 2, false, false)]
    [InlineData(1, 0, true, false)]
    public void AUnitReachesPanelsWithinItsMoveOverTheLandformsCostsAndStopsOnFreeOnes(int x, int y, bool reaches, bool stops)
    {
        // フローラ at 2x0 moves 4: plains cost 1, forest (2x3, 1x0) and water (0x2, 1x2) 2; ベル stands on 1x0.
        var up = Player(3);
        var panel = Env.getFieldPanel(y, x);
        var reach = BattleFuncs.createMovePanels(up.row, up.column, up.unit.parameter.Move, up.unit, null);

        Assert.Equal(reaches, reach.Contains(panel));
        Assert.Equal(stops, BattleFuncs.moveCompletePanels(reach, up.unit).Contains(panel));
    }

    [Fact]
    public void ABlockedPanelIsNotPassed()
    {
        var up = Player(3);
        var blocked = new[] { Env.getFieldPanel(1, 2) };

        Assert.DoesNotContain(Env.getFieldPanel(3, 2), BattleFuncs.createMovePanels(up.row, up.column, up.unit.parameter.Move, up.unit, blocked));
    }

    [Theory]
    [InlineData(2, 1, true)]
    [InlineData(2, 2, false)]
    [InlineData(3, 2, true)]
    [InlineData(3, 3, false)]
    public void TheUnitStandingThereCountersOnlyWithinItsRange(int id, int distance, bool counters)
    {
        // ベル's axe reaches 1, フローラ's staff and 炎弾 1 to 2; the ウルフ at 1x4 attacks.
        var defender = Player(id);
        Place(defender, 1, 4 - distance);
        var wolf = Env.unitPositions.value.First(x => !x.unit.isPlayerControl);

        Assert.Equal(counters, BattleFuncs.getCounterAttack(wolf, defender) != null);
    }

    [Fact]
    public void EachUnitsOptionIsItsBestScoredAction()
    {
        var units = Env.aiUnits.value;
        var simple = new Simple();
        var workList = new WorkList();
        simple.Init(Env);
        workList.Init(Env);
        var all = workList.GetOptions(units).ToList();
        var options = simple.GetOptions(units).ToList();

        Assert.Equal(units, options.Select(x => x.FirstAction.Unit));
        foreach (var option in options)
        {
            var own = all.Where(x => x.FirstAction.Unit == option.FirstAction.Unit).ToList();
            var best = own.First(x => x.TotalScore == own.Max(y => y.TotalScore)).FirstAction.Action;
            Assert.Equal(best.Score, option.TotalScore);
            Assert.Same(best.Panel, option.FirstAction.Action.Panel);
            Assert.Same(best.Target, option.FirstAction.Action.Target);
        }
        Assert.True(all.Count > options.Count);
    }

    [Fact]
    public void TheWaitsOfAStageChangeAreShown()
    {
        GUI.Click("Stage");
        Engine.Tick();
        GUI.Click("2 山道");
        var seen = new List<string>();
        for (int i = 0; i < 20; i++)
        {
            Engine.Tick();
            seen.AddRange(GUI.Drawn);
        }

        Assert.Contains("label: wait bm.initEnvironment", seen);
    }

    [Fact]
    public void AnEmptyCellShowsItsBestAttackWithNoLineBreakBeforeIt()
    {
        // アリス falls on 0x4, the first cell, beside the ウルフ at 1x4: her cell is the first empty
        // one, and is chosen once another unit (ダイアナ) was.
        var alice = Player(1);
        Place(alice, 0, 4);
        alice.unit.hp = 0;
        Host.Press("- 5 ");
        GUI.Click(null);
        Host.Settle();

        Assert.Matches(@"^[0-9.]+ ブロンズソード$", Cells()[0]);
    }
}
