/*
 * Draws a debug panel for AI testing with Unity IMGUI: stage and AI selectors, a unit list, and a
 * grid of the battle field where each cell shows a unit tag or AI scores. Change must run with a
 * battle environment before any Render method, because it sets the field size, the two sides, the
 * unit numbering and the panel cache that the others read. Clicking a cell that holds an AI unit
 * selects it. Its reachable cells then show the move score and the best attack score against
 * living opposing units, and clicking one of those cells lists every score with its breakdown. The
 * cached grid is rebuilt when the environment's aiUnits revision changes, or when the selected
 * index differs from the one the cache was built for.
 */
using AI.Algorithm;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using GameCore;
using MasterDataTable;
using SM;
using UnityEngine;
using UniLinq;

/// <summary>
/// AIのステータスなどを表示
/// </summary>
public class AiTestRender
{
	/// <summary>
	/// バトル環境
	/// </summary>
	private GameCore.BL env;

	/// <summary>
	/// ステージ選択ボックス
	/// </summary>
	private readonly GUISelectBox<MasterDataTable.BattleStage> stages;

	/// <summary>
	/// AI選択ボックス
	/// </summary>
	private readonly GUISelectBox<AI.Algorithm.IAIAlgorithm> ais;

	/// <summary>
	/// AI変更イベント
	/// </summary>
	private readonly Action<AI.Algorithm.IAIAlgorithm> onChangeAi;

	/// <summary>
	/// ステージ変更イベント
	/// </summary>
	private readonly Action<int> onChangeStage;

	/// <summary>
	/// 選択したユニット
	/// </summary>
	private BL.AIUnit selectAiUnit;

	/// <summary>
	/// AIスコア情報
	/// </summary>
	private string aiScore = string.Empty;

	/// <summary>
	/// パネル情報キャッシュ
	/// </summary>
	private PanelCache panelCache;

	/// <summary>
	/// 選択したパネルのインデックス
	/// </summary>
	private int panelSelectedIndex;

	/// <summary>
	/// パネルの横幅
	/// </summary>
	private int panelWidth;

	/// <summary>
	/// パネルの縦幅
	/// </summary>
	private int panelHeight;

	/// <summary>
	/// ユニット
	/// </summary>
	private Dictionary<GameCore.BL.Unit, int> unitIds = new Dictionary<GameCore.BL.Unit, int>();

	/// <summary>
	/// ステージのユニット
	/// </summary>
	private List<BL.AIUnit> aiUnitPositions = new List<BL.AIUnit>();

	/// <summary>
	/// ステージのAI操作ユニット
	/// </summary>
	private List<BL.AIUnit> aiAttackers = new List<BL.AIUnit>();

	/// <summary>
	/// ステージのAIではないユニット
	/// </summary>
	private List<BL.AIUnit> aiDefenders = new List<BL.AIUnit>();

	/// <summary>
	/// Only stores the select boxes and callbacks; env stays null until Change is called.
	/// </summary>
	public AiTestRender(GUISelectBox<MasterDataTable.BattleStage> stages_, GUISelectBox<AI.Algorithm.IAIAlgorithm> ais_, Action<AI.Algorithm.IAIAlgorithm> changeAi, Action<int> changeStage)
	{
		this.stages = stages_;
		this.ais = ais_;
		this.onChangeAi = changeAi;
		this.onChangeStage = changeStage;
	}

	public void Change(GameCore.BL env_)
	{
		this.env = env_;
		// The chosen algorithm is initialised with the new environment before any of its output is
		// read.
		ais.Value().Init(env);
		panelWidth = env.getFieldWidth();
		panelHeight = env.getFieldHeight();

		// Null lists from the environment become empty lists, so later Count, Any and foreach
		// calls never see null.
		aiUnitPositions = env.aiUnitPositions.value ?? new List<BL.AIUnit>();
		aiAttackers = env.aiUnits.value ?? new List<BL.AIUnit>();
		// The non-AI side is taken as the targets of the first AI unit; with no AI units both
		// sides are empty.
		aiDefenders = aiAttackers.Any() ? env.getTargetAIUnits(aiAttackers.First()) : new List<BL.AIUnit>();

		// Units are numbered from 1 in the order of env.unitPositions, so the third position gets
		// 3; showId and the CSV print these numbers.
		int idSeq = 0;
		foreach (var up in env.unitPositions.value)
		{
			unitIds[up.unit] = ++idSeq;
		}

		// The grid is rebuilt from this stage's lists, with no unit of the old stage selected.
		selectAiUnit = null;
		panelCache = calcPanels();
	}

	public BL.AIUnit GetCurrentAiUnit()
	{
		return selectAiUnit;
	}

	public void RenderOpenExcel(IAIAlgorithm algorithm)
	{
		if (GUILayout.Button("AI Scoring"))
		{
			// Init runs again right before GetOptions, so the options are built against the
			// current environment.
			algorithm.Init(env);
			openExcel(algorithm.GetOptions(env.aiUnits.value));
		}
	}

	/// <summary>
	/// デッキリセットボタン
	/// </summary>
	public void RenderResetPlayerDeck()
	{
		GUI.skin.button.alignment = TextAnchor.MiddleCenter;

		// player の値をリセット
		if (GUILayout.Button("Deck Reset", GUILayout.Width(100)))
		{
			// Existing player units with these ids are filtered out first, so pressing the button
			// again replaces the six copies instead of adding more.
			var ids = new int?[] { 9900001, 9900002, 9900003, 9900004, 9900005, 9900006 };
			var units = SMManager.Get<SM.PlayerUnit[]>().Where(x => !ids.Contains(x.id)).ToList();

			var stage = stages.Value().Enemies[0];
			foreach (var id in ids)
			{
				// Each copy is cloned from the first remaining player unit, so at least one unit
				// outside the six ids must exist.
				var unit = units[0].DeepCopy();

				// Every stat level is taken from the first enemy of the selected stage, so all six
				// copies match that enemy.
				unit.hp.level = stage.hp;
				unit.strength.level = stage.strength;
				unit.intelligence.level = stage.intelligence;
				unit.mind.level = stage.mind;
				unit.vitality.level = stage.vitality;
				unit.agility.level = stage.agility;
				unit.dexterity.level = stage.dexterity;
				unit.lucky.level = stage.lucky;

				unit.id = id.Value;
				units.Add(unit);
			}

			// unit
			SMManager.Change<SM.PlayerUnit[]>(units.ToArray());

			// deck
			var deck = SMManager.Get<SM.PlayerDeck[]>()[0];
			// The first deck now holds exactly the six ids.
			deck.player_unit_ids = ids;

			// Passes the current stage ID to the stage-change callback, as a stage button would.
			onChangeStage(stages.Value().ID);
		}
	}

	public void RenderUnitInfo()
	{
		GUILayout.BeginHorizontal();
		// 情報表示
		GUILayout.Label(showUnits());
		GUILayout.EndHorizontal();
	}

	public void RenderSelectStageButton()
	{
		GUI.skin.button.alignment = TextAnchor.MiddleLeft;

		// ステージ切り替えボタン
		stages.Render(x => {
			// Choosing a stage only passes its ID on; the caller decides how the new environment
			// reaches Change.
			onChangeStage(x.ID);
		});
	}

	public void RenderSelectAiButton()
	{
		GUI.skin.button.alignment = TextAnchor.MiddleLeft;

		// AI切り替えボタン
		ais.Render(onChangeAi);
	}

	/// <summary>
	/// パネル情報
	/// </summary>
	public void RenderPanels()
	{
		// update
		if (panelCache.IsNeedUpdate(panelSelectedIndex))
		{
			// After a unit is selected, its cell index no longer matches the cache's, so the grid
			// is rebuilt with move and attack scores.
			panelCache = calcPanels();
		}

		// 情報表示
		GUILayout.Label(string.Format("-- {0}({1}) {2} x {3}  {4} vs {5}", env.battleInfo.stage.map.name, env.battleInfo.stage.ID, panelWidth, panelHeight, aiAttackers.Count, aiDefenders.Count));

		GUI.skin.button.alignment = TextAnchor.MiddleLeft;
		// SelectionGrid lays out the flat array row by row with panelWidth columns and returns the
		// index clicked this frame.
		var newPanelSelectedIndex = GUILayout.SelectionGrid(panelSelectedIndex, panelCache.Panels, panelWidth, GUILayout.Width(700), GUILayout.Height(600));
		GUILayout.Label(string.Format("-- panel({0}) complete({1})", panelCache.Panels.Length, panelCache.CompletePanels.Count));

		// 降りたカーソル下の情報表示
		stages.Value().ApplyLandforms((x, y, battleLandform) =>
		{
			// Compares the grid index of each landform cell with the highlighted one, so only the
			// cell under the cursor is described.
			if(newPanelSelectedIndex == panelIndex(x, y))
			{
				var landform = battleLandform.landform;
				var incr = landform.GetDisplayIncr();
				var val = string.Format("{0} Hit({1}) Avoid({2} Critical({3}) Heal({4}) Cost({5})",
					landform.name,
					incr.hit_incr,
					incr.evasion_incr,
					incr.critical_incr,
					incr.hp_healing_ratio,
					incr.move_cost);
				GUILayout.Label(val);
			}
		});

		// 選択操作
		if (newPanelSelectedIndex != panelSelectedIndex)
		{
			// The block below runs once per click, not every frame.
			panelSelectedIndex = newPanelSelectedIndex;
			bool isSelect = false;

			// AI から見たパネルのAIスコア
			if (selectAiUnit != null)
			{
				// Detailed scoring runs only when a unit is already selected and the clicked cell
				// is one of its reachable panels.
				aiScore = string.Empty;

				// Dead opponents are skipped, as in writeBattlePanel.
				var players = aiDefenders.Where(x => x.hp > 0).ToList();
				var scorer = getAIScorer();
				foreach(var p in panelCache.CompletePanels)
				{
					var aiPattern = selectAiUnit.unitPosition.unit.aiPattern;
					var playerUnit = selectAiUnit.unitPosition.unit.playerUnit;

					if (panelIndex(p) == panelSelectedIndex)
					{
						var vars = scorer.MoveVars(p);
						var aiValue = aiPattern.Move(playerUnit);
						// The first line is the move score; each attack option on each living
						// opponent then adds one line with its score, attack name and target tag.
						aiScore += aiValue.Eval(vars) + " move " + aiValue.Show(vars);

						foreach (var player in players)
						{
							// 攻撃状態
							var attacks = BattleFuncs.getAttackStatusArray(
								selectAiUnit.unitPosition.unit,
								p,
								BattleFuncs.getNeighbors(selectAiUnit.unitPosition, false).Select(x => x.unit).ToArray(),
								player.unitPosition.unit,
								env.getFieldPanel(player),
								BattleFuncs.getNeighbors(player.unitPosition, false).Select(x => x.unit).ToArray()
							);
							// 反撃(相手が specialattack だとその技になるから注意)
							var counter = BattleFuncs.getCounterAttack(selectAiUnit.unitPosition, player.unitPosition);

							foreach (var attack in attacks)
							{
								// The attack name is the magic bullet's if one is used, else the
								// equipped weapon's.
								var name = attack.magicBullet != null ? attack.magicBullet.name : selectAiUnit.unitPosition.unit.weapon.gear.name;
								var vars2 = scorer.AttackVers(player, attack, counter, p);
								var value = aiPattern.Attack(playerUnit);
								var score = value.Eval(vars2);
								var str = value.Show(vars2);
								aiScore += "\n" + score + " " + name + " " + showId(player.unitPosition.unit) + " " + str;
							}
						}

						// Marking the click as handled keeps the current unit selected.
						isSelect = true;
						break;
					}
				}
			}

			// 今回選択したパネルのAIユニットを持ってくる
			if (!isSelect)
			{
				// Otherwise the selection is cleared and any AI unit on the clicked cell is
				// selected, so clicking an empty cell deselects.
				selectAiUnit = null;
				foreach (var unit in this.aiUnitPositions)
				{
					if (panelIndex(unit) == panelSelectedIndex)
					{
						SetSelectAiUnit(unit);
						break;
					}
				}
			}
		}

		// 選択しているAIのステータス
		if (selectAiUnit != null)
		{
			var unit = selectAiUnit.unitPosition.unit;
			var gear = unit.weapon.gear;

			// The header gives the unit name, column x row, and the weapon's name, power and
			// range.
			var selectUnit = string.Format("-- Select {0}  {1}x{2} (AI Score){3} ({4}, {5}-{6})",
				unit.unit.name,
				selectAiUnit.column,
				selectAiUnit.row,
				gear.name,
				gear.power,
				gear.min_range,
				gear.max_range
				);
			GUILayout.Label(selectUnit);


			// 保持している魔法技
			foreach (var s in unit.magicBullets)
			{
				// One line per magic bullet, showing power, cost (with a minus sign) and range.
				GUILayout.Label(s.name + "(" + s.power + ", -" + s.cost + ", " + s.minRange + "-" + s.maxRange + ")");
			}
		}

		if (aiScore != string.Empty)
		{
			GUILayout.Label("-- AI Score");
			GUILayout.Label(aiScore);
		}
	}

	public void SetSelectAiUnit(BL.AIUnit aiUnit)
	{
		// Selecting a unit from the non-AI side swaps the two lists, so aiAttackers always holds
		// the selected unit's side; getAIScorer and writeBattlePanel rely on this.
		this.selectAiUnit = aiUnit;

		if (aiDefenders.Contains(selectAiUnit))
		{
			var tmp = aiAttackers;
			this.aiAttackers = aiDefenders;
			this.aiDefenders = tmp;
		}
	}

	public void SetSelectAiUnit(BL.UnitPosition up)
	{
		// Maps the position's unit to its AIUnit in the environment, then uses the swap logic
		// above.
		SetSelectAiUnit(env.getAIUnit(up.unit));
	}

	/// <summary>
	/// パネルのインデックス生成
	/// </summary>
	private PanelCache calcPanels()
	{
		// Cells start null and stay null unless a living unit or a score is written;
		// writeBattlePanel puts no newline before the attack score of an empty cell.
		var panels = new string[panelWidth * panelHeight];
		
		// Only living units are tagged, so a dead unit's cell stays empty unless a score lands
		// there.
		foreach (var aiUnit in aiUnitPositions)
		{
			var unit = aiUnit.unitPosition.unit;
			if (unit.hp > 0)
			{
				panels[panelIndex(aiUnit)] = showId(unit);
			}
		}

		var completePanels = new List<BL.Panel>();

		if (selectAiUnit != null)
		{
			// Cells the unit can reach with its Move parameter are computed from its row and
			// column, then narrowed to those where a move can end.
			var movePanels = BattleFuncs.createMovePanels(selectAiUnit.row, selectAiUnit.column, selectAiUnit.unitPosition.unit.parameter.Move, selectAiUnit.unitPosition.unit, null);
			completePanels = BattleFuncs.moveCompletePanels(movePanels, selectAiUnit.unitPosition.unit);

			// パネルに移動可能パネルの情報を追加
			writeCompletePanel(panels, completePanels);

			// パネル情報に今回の対象へのAIスコアを追加
			writeBattlePanel(panels, completePanels);

			// The cache records the unit's own cell, which is where the selection sits right after
			// the unit is picked.
			return new PanelCache(env, panelIndex(selectAiUnit), panels, completePanels);
		}

		// With no selection the cache records index 0, and nothing is reachable.
		return new PanelCache(env, 0, panels, new List<BL.Panel>());
	}

	/// <summary>
	/// 表示用フォーマット：全ユニット
	/// </summary>
	private string showUnits()
	{
		// Only env.aiUnits is checked; the two lists stay in place from Change.
		if (env.aiUnits.value == null)
		{
			return "-- units(none)";
		}

		return string.Join("\n", new[]{
			"-- units(ai)",
			showUnit(aiAttackers),
			"-- units(not ai)",
			showUnit(aiDefenders)
		});
	}

	/// <summary>
	/// 表示用フォーマット：特定チーム
	/// </summary>
	private string showUnit(List<BL.AIUnit> units)
	{
		return string.Join("\n", units.Select(x =>
		{
			return string.Format("{0}   {1}x{2}   {3}/{4}   {5}   {6}({7}-{8})",
				showId(x.unitPosition.unit),
				x.column,
				x.row,
				x.hp,
				x.unitPosition.unit.parameter.Hp,
				x.unitPosition.unit.unit.name,
				x.unitPosition.unit.weapon.gear.name,
				x.unitPosition.unit.weapon.gear.min_range,
				x.unitPosition.unit.weapon.gear.max_range);
		}).ToArray());
	}

	/// <summary>
	/// パネル位置情報｜インデックス変換
	/// </summary>
	private int panelIndex(int x, int y)
	{
		// Rows are flipped so that y = 0 is the bottom grid row: with width 5 and height 4, (2, 0)
		// gives 2 + 3*5 = 17 and (2, 3) gives 2.
		return x + (panelHeight - y - 1) * panelWidth;
	}
	private int panelIndex(BL.Panel x)
	{
		return panelIndex(x.column, x.row);
	}
	private int panelIndex(BL.AIUnit x)
	{
		return panelIndex(x.column, x.row);
	}

	/// <summary>
	/// A snapshot of the grid text and the reachable panels, valid for one aiUnits revision and one
	/// selected index.
	/// </summary>
	private class PanelCache
	{
		private readonly GameCore.BL env;
		private readonly int currentPanelIndex;
		private readonly int revision;

		public readonly string[] Panels;
		public readonly List<BL.Panel> CompletePanels;

		public PanelCache(GameCore.BL env_, int panelIndex_, string[] panels, List<BL.Panel> completePanels)
		{
			this.env = env_;
			// The revision is captured at build time, so any later change to aiUnits in the
			// environment marks the snapshot as stale.
			this.revision = env.aiUnits.revision;
			this.currentPanelIndex = panelIndex_;
			this.Panels = panels;
			this.CompletePanels = completePanels;
		}

		public bool IsNeedUpdate(int index)
		{
			return revision != env.aiUnits.revision || currentPanelIndex != index;
		}
	}

	private void writeCompletePanel(string[] panels, List<BL.Panel> completePanels)
	{
		foreach (var panel in completePanels)
		{
			// The unit's own cell is skipped, so its tag stays in place of a move score.
			if (panel.column == selectAiUnit.column && panel.row == selectAiUnit.row)
			{
				continue;
			}

			// AIスコア移動情報
			var scorer = getAIScorer();
			var vars = scorer.MoveVars(panel);

			var unit = selectAiUnit.unitPosition.unit;
			// A cell's text becomes the move score of the selected unit's AI pattern, evaluated
			// with the scorer's variables for that panel.
			var score = unit.aiPattern.Move(unit.playerUnit).Eval(vars);
			panels[panelIndex(panel)] = score.ToString();
		}
	}

	private void writeBattlePanel(string[] panels, List<BL.Panel> completePanels)
	{
		// Both maps are keyed by grid index; for each reachable cell the highest attack score over
		// all living opponents and attack options wins, and on a tie the first one found is kept.
		var temp = new Dictionary<int, string>();
		var best = new Dictionary<int, float>();

		var scorer = getAIScorer();

		foreach (var panel in completePanels)
		{
			foreach(var player in aiDefenders)
			{
				if (player.hp <= 0)
				{
					continue;
				}

				var key = panelIndex(panel);

				// 攻撃状態
				var attacks = BattleFuncs.getAttackStatusArray(
					selectAiUnit.unitPosition.unit,
					panel,
					BattleFuncs.getNeighbors(selectAiUnit.unitPosition, false).Select(x => x.unit).ToArray(),
					player.unitPosition.unit,
					env.getFieldPanel(player),
					BattleFuncs.getNeighbors(player.unitPosition, false).Select(x => x.unit).ToArray()
				);
				// 反撃(相手が specialattack だとその技になるから注意)
				var counter = BattleFuncs.getCounterAttack(selectAiUnit.unitPosition, player.unitPosition);

				// 攻撃
				foreach (var attack in attacks)
				{
					var vars = scorer.AttackVers(player, attack, counter, panel);
					var unit = selectAiUnit.unitPosition.unit;
					var score = unit.aiPattern.Attack(unit.playerUnit).Eval(vars);
					var str = score + " " + (attack.magicBullet != null ? attack.magicBullet.name : selectAiUnit.unitPosition.unit.weapon.gear.name);

					// パネルに書きこむ野郎は一番スコアが良いやつ
					if (!best.ContainsKey(key) || score > best[key])
					{
						best[key] = score;
						temp[key] = str;
					}
				}
			}
		}

		// パネルに表示
		foreach(var kv in temp)
		{
			// The best attack is appended below any text already in the cell, such as the move
			// score from writeCompletePanel.
			panels[kv.Key] = panels[kv.Key] + (string.IsNullOrEmpty(panels[kv.Key]) ? string.Empty : "\n") + kv.Value;
		}
	}

	/// <summary>
	/// 2点の位置を表示
	/// </summary>
	private string showMove(int x1, int y1, int x2, int y2)
	{
		if (x1 == x2 && y1 == y2)
		{
			return "wait";
		}

		return string.Format("{0}x{1} -> {2}x{3}", x1, y1, x2, y2);
	}

	private string showId(GameCore.BL.Unit u)
	{
		// Any unit with hp at or below zero is shown as dead.
		return showId(u, u.hp <= 0);
	}

	private string showId(GameCore.BL.Unit u, bool isDie)
	{
		// The lookup requires the unit to have been numbered by Change.
		var id = unitIds[u];
		// The prefix is "-" for a unit listed in env.aiActionUnits, "o" for a player-controlled
		// unit and "x" for the rest; the living third unit under player control reads "o 3 ".
		var clan = env.aiActionUnits.value.Any(x => x.unitPosition.unit == u) ? "-" : (u.isPlayerControl ? "o" : "x");
		return clan + " " + id + " " + (isDie ? "(die)" : string.Empty);
	}

	private int toKey(BL.Unit x)
	{
		return x.GetHashCode();
	}

	private string showTurns(GameCore.BL.DuelTurn[] turns)
	{
		var buffer = new List<string>();
		foreach(var t in turns)
		{
			var str = string.Format("{0}({1}{2}{3})", t.isAtackker ? "attack" : "counter",
                t.isCritical ? "Critical " : string.Empty,
                t.isHit ? t.damage.ToString() : "miss",
				t.isDieAttackerOrDefender() ? " die" : string.Empty);
			buffer.Add(str);
		}

		return string.Join("  ", buffer.ToArray());
	}

	private AIScorer getAIScorer()
	{
		// A new scorer is built on each call from the current selection and the current sides, so
		// it reflects any swap made by SetSelectAiUnit.
		return new AIScorer(this.selectAiUnit, aiAttackers, aiDefenders, this.env);
	}

	private void openExcel(string name, string content)
	{
		string tempFileName = Application.temporaryCachePath + "/" + name;
		File.WriteAllText(tempFileName, content);

		UnityEngine.Debug.Log("write excel " + tempFileName);

		runExcelProcess(tempFileName);
	}

	private void openExcel(IEnumerable<Option> xs)
	{
		// FileMode.Create overwrites ai.csv in the temporary cache each time.
		string tempFileName = Application.temporaryCachePath + "/ai.csv";

		using (FileStream fs = new FileStream(tempFileName, FileMode.Create))
		{
			using (StreamWriter writer = new StreamWriter(fs, Encoding.UTF8))
			{
				foreach (var x in xs)
				{
					var unit = x.FirstAction.Unit;
					var action = x.FirstAction.Action;
					// The header is written again before every option, so each option forms its
					// own block: a header row, a value row, then its debug variables.
					writer.Write("Score,Unit,From,To,Target,Attack,Hit,AttackCount,CounterAttack,CounterHit,CounterAttackCount\n");
					writer.Write(x.TotalScore);
					writer.Write(",");
					writer.Write(unitIds[unit.unitPosition.unit] + "  " + unit.unitPosition.unit.unit.name);
					writer.Write(",");
					writer.Write(action.Panel == null ? "-" : action.Panel.ShowPosition());
					writer.Write(",");
					writer.Write(action.Target == null ? "-" : unitIds[action.Target.unitPosition.unit] + "  " + action.Target.unitPosition.unit.unit.name);
					writer.Write(",");
					// The attack columns give power (magic or physical), hit and count, then the
					// same three for the counter; a single "-" stands in when there is no attack
					// or no counter.
					if (action.Attack != null)
					{
						var p = action.Attack.duelParameter;
						writer.Write(action.Attack.isMagic ? p.DisplayMagicAttack : p.DisplayPhysicalAttack);
						writer.Write(",");
						writer.Write(p.DisplayHit);
						writer.Write(",");
						writer.Write(action.Attack.attackCount);
						writer.Write(",");
						if (action.Counter != null)
						{
							p = action.Counter.duelParameter;
							writer.Write(action.Counter.isMagic ? p.DisplayMagicAttack : p.DisplayPhysicalAttack);
							writer.Write(",");
							writer.Write(p.DisplayHit);
							writer.Write(",");
							writer.Write(action.Counter.attackCount);
							writer.Write(",");
						}
						else
						{
							writer.Write("-");
						}
					}
					else
					{
						writer.Write("-");
					}
					writer.Write("\n");

					// Debug variables are written one per line, sorted by key, each as " -
					// name,value".
					foreach (var kv in action.DebugVars().OrderBy(y => y.Key))
					{
						writer.Write(" - " + kv.Key);
						writer.Write(",");
						writer.Write(kv.Value);
						writer.Write("\n");
					}

					writer.Write("\n");
				}
			}
		}

		UnityEngine.Debug.Log("write ai score " + tempFileName);

		runExcelProcess(tempFileName);
	}

	private void runExcelProcess(string path)
	{
		// Opens the file with excel.exe, passing the path in quotes so paths with spaces work;
		// Dispose releases the handle without waiting for the process.
		Process process = new System.Diagnostics.Process();
		ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo();
		info.FileName = "excel.exe";
		info.Arguments = "\"" + path + "\"";
		process.StartInfo = info;
		process.Start();
		process.Dispose();
	}
}
