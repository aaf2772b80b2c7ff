/*
 * Runs a debug harness for the battle AI. A coroutine first brings up resources, master data and a
 * home web call, then loads a chosen stage into an empty scene and builds the battle environment
 * and AI manager. OnGUI redraws on every pass and shows a wait message until check passes. After
 * that it draws stage, AI and unit controls through AiTestRender and points the AI manager at
 * whichever unit the renderer has selected. Stage and AI picks come back through callbacks into
 * changeStage and changeAI. The env field is filled only at the end of a stage load, and isInit
 * and isWaitChangeScene keep the GUI from reading it before then.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UniLinq;
using AI.Algorithm;
using UnityEngine;
using System.Reflection;

public class AiTest : MonoBehaviour
{
    [SerializeField] private GameObject mask;
    [SerializeField] private GameObject deppend1;
    [SerializeField] private GameObject deppend2;
    [SerializeField] private GameObject deppend3;

    /// <summary>
    /// Battle environment taken from the battle manager at the end of changeStageLoop; it stays
    /// null until the first stage load finishes.
    /// </summary>
    private BE env;
    private IAIAlgorithm algorithm = new Simple();
    private AiTestRender render;
    private bool isShowUnits;
    private bool isInit;
    private bool isShow;
    private bool isWaitChangeScene;
    /// <summary>
    /// Holds the wait messages that state appends during a stage load; stateReset clears it
    /// whenever check fails.
    /// </summary>
    private string stateLabel = string.Empty;

    private IEnumerator Start()
    {
        mask.SetActive(false);
        isInit = false;
        Application.runInBackground = true;
        
        deppend1.SetActive(true);
        yield return Singleton<ResourceManager>.GetInstance().InitResourceInfo();
        
        MasterDataCache.GetList(
            "BattleStage", 
            MasterDataTable.BattleStage.Parse, 
            x => x.ID
        );
        
        // Passing null as the target makes this a static property write, storing a new, empty
        // PlayerBootRelease as LastPlayerBoot.
        var p = typeof(WebAPI).GetProperty("LastPlayerBoot");
        var v = new WebAPI.Response.PlayerBootRelease();
        p.SetValue(null, v, null);
        
        // The queue worker runs as its own coroutine, alongside this one, while HomeHome is
        // awaited below.
        StartCoroutine(WebQueue.RunWorker());
        yield return WebAPI.HomeHome().Wait();
        deppend2.SetActive(true);

        yield return new WaitForSeconds(0.1f);
        deppend3.SetActive(true);
        // Stage choices are sorted by ID and labelled as ID, a space, then map name; for example
        // stage 12 on a map named town shows "12 town".
        var stages = new GUISelectBox<MasterDataTable.BattleStage>
        (
            "Stage", 
            MasterData.BattleStageList.OrderBy(x => x.ID).ToArray(),
            x => x.ID + " " + x.map.name
        );
        var ais = new GUISelectBox<IAIAlgorithm>
        (
            "AI", 
            new IAIAlgorithm[] {new WorkList()},
            x => x.GetType().Name
        );
        render = new AiTestRender
        (
            stages, 
            ais, 
            ai => changeAI(ai), 
            stageId => changeStage(stageId)
        );
        
        // isInit is raised before loading starts, and changeStage raises the scene-wait flag
        // before its first yield, so check never reaches env in between; First throws if the stage
        // list is empty.
        isInit = true;
        changeStage(MasterData.BattleStageList.First().ID);
    }

    /// <summary>
    /// Tests the conditions in a fixed order, draws one label or button for the first one that
    /// fails, and returns false. env is read only after the init and scene-wait tests pass and a
    /// battle manager exists.
    /// </summary>
    private bool check()
    {
        if (!isInit)
        {
            GUILayout.Label("wiat initialize");
            return false;
        }
        if (isWaitChangeScene)
        {
            GUILayout.Label("wait change scene");
            return false;
        }
        if (Singleton<NGBattleManager>.GetInstance() == null)
        {
            // Lets the user rebuild a battle from the first stage in the master list when no
            // battle manager is present.
            if (GUILayout.Button("change battle"))
            {
                changeStage(MasterData.BattleStageList.First().ID);
            }
            return false;
        }
        if (env.core.aiUnitPositions == null || env.core.aiUnitPositions.value == null)
        {
            GUILayout.Label("aiUnitPositions is null");
            return false;
        }
        if (env.core.playerActionUnits.value.Count == 0)
        {
            GUILayout.Label("playerActionUnits is zero");
            return false;
        }
        return true;
    }

    private void OnGUI()
    {
        if (!check())
        {
            // The label shows the waits logged since the last pass, then starts anew.
            GUILayout.Label(stateLabel);
            stateReset();
            return;
        }
        
        // Resets the shared BattleFuncs environment to env.core on every pass that gets through
        // check, before any control below reads it.
        GameCore.BattleFuncs.environment.Reset(env.core);
        
        if (Singleton<DebugText>.GetInstance() != null)
        {
            Singleton<DebugText>.GetInstance().isShow = false;
        }
        
        GUI.skin.button.fontSize = GUI.skin.label.fontSize;
        GUILayout.BeginHorizontal();
        isShowUnits = GUILayout.Toggle(isShowUnits, isShowUnits ? "UNIT(on)" : "UNIT(off)");
        render.RenderSelectStageButton();
        render.RenderSelectAiButton();
        render.RenderResetPlayerDeck();
        render.RenderOpenExcel(algorithm);
        GUILayout.EndHorizontal();
        
        if (isShowUnits)
        {
            render.RenderUnitInfo();
        }
        
        GUILayout.Label("BattleFuncs.environment= " + GameCore.BattleFuncs.environment.Get());
        
        var currentAiUnit = render.GetCurrentAiUnit();
        if (currentAiUnit != null)
        {
            var playerUnits = env.core.playerActionUnits.value;
            var enemyUnits = env.core.enemyActionUnits.value;
            // The unit's side is decided by whether it is in the player list, and any unit not
            // found there is treated as enemy; the AI manager gets that side's units before the
            // unit is made current.
            var isPlayer = playerUnits.Contains(currentAiUnit.unitPosition);
            var aiManager = FindObjectOfType<NGBattleAIManager>();
            aiManager.ai.initUnits(isPlayer ? playerUnits : enemyUnits);
            env.setCurrentUnit_(currentAiUnit.unitPosition.unit);
        }
        
        render.RenderPanels();
    }

    /// <summary>
    /// Swaps the algorithm on the scene's BasicAI and in this object, then initialises it with
    /// env.core, so it needs a finished stage load.
    /// </summary>
    private void changeAI(IAIAlgorithm aiType)
    {
        var basicAI = FindObjectOfType<BasicAI>();
        basicAI.aiLogic.algorithm = aiType;
        algorithm = aiType;
        algorithm.Init(env.core);
    }

    private void changeStage(int stageId)
    {
        StartCoroutine(changeStageLoop(stageId));
    }
    private IEnumerator changeStageLoop(int stageId)
    {
        isWaitChangeScene = true;
        // Lets one frame pass, with the wait flag already up, before the current scene is torn
        // down.
        yield return null;
        // With no battle manager, one is added to the Managers object, where the game puts it.
        if (Singleton<NGBattleManager>.GetInstance() == null) Singleton<NGSceneManager>.GetInstance().gameObject.AddComponent<NGBattleManager>();
        Singleton<NGBattleManager>.GetInstance().isBattleEnable = false;
        Singleton<NGSceneManager>.GetInstance().destroyCurrentScene();
        Singleton<NGSceneManager>.GetInstance().changeScene("empty", false);
        while (!Singleton<NGSceneManager>.GetInstance().isSceneInitialized)
        {
            state("wait isSceneInitialized");
            yield return null;
        }
        // Reuses the manager's previous battle info when there is one and overwrites each field
        // set below; otherwise it starts from a new one.
        var battleInfo = Singleton<NGBattleManager>.GetInstance().battleInfo ?? new GameCore.BattleInfo();
        battleInfo.battleId = string.Empty;
        battleInfo.stageId = stageId;
        battleInfo.helper = null;
        battleInfo.deckIndex = 0;
        battleInfo.enemy_items = new Tuple<int, GameCore.Reward>[0];

        // Stage enemies and map landform are loaded before the enemy list below is filtered down
        // to the rows whose stage matches stageId.
        MasterData.LoadBattleStageEnemy(battleInfo.stage);
        MasterData.LoadBattleMapLandform(battleInfo.stage.map);

        battleInfo.enemy_ids = MasterData.BattleStageEnemyList.Where(x => x.stage_BattleStage == stageId).Select(x => x.ID).ToArray();

        battleInfo.isStoryEnable = false;
        Singleton<NGBattleManager>.GetInstance().startBattle(battleInfo);
        while (!Singleton<NGSceneManager>.GetInstance().isSceneInitialized)
        {
            state("wait isSceneInitialized 2");
            yield return null;
        }
        var bm = Singleton<NGBattleManager>.GetInstance();

        // Sets the manager's private managers field through reflection so it points at the
        // manager's own game object, before initEnvironment runs.
        bm.GetType().GetField("managers", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(bm, bm.gameObject);

        // The enumerator is stepped by hand and each Current is yielded from here, so each step
        // also logs a wait message; the AI initialize below is driven the same way.
        var initEnvironment = bm.initEnvironment();
        while (initEnvironment.MoveNext())
        {
            state("wait bm.initEnvironment");
            yield return initEnvironment.Current;
        }

        env = Singleton<NGBattleManager>.GetInstance().environment;
        // Action lists for all three forces are reset and the danger area is built before the AI
        // manager initialises.
        env.core.resetActionList(GameCore.BL.ForceID.player);
        env.core.resetActionList(GameCore.BL.ForceID.neutral);
        env.core.resetActionList(GameCore.BL.ForceID.enemy);
        env.core.createDangerAria();
        var aiManager = FindObjectOfType<NGBattleAIManager>();
        var aiInitialize = aiManager.initialize(battleInfo, env);
        while (aiInitialize.MoveNext())
        {
            state("wait ai.initialize");
            yield return aiInitialize.Current;
        }
        aiManager.ai.env = env.core;
        aiManager.ai.initUnits(env.core.playerActionUnits.value);
        GameCore.BattleFuncs.environment.Reset(env.core);
        
        render.Change(env.core);
        isShow = true;
        // Cleared only once every step above has finished; if a step throws, the coroutine stops
        // and the GUI stays on the scene-wait label.
        isWaitChangeScene = false;
    }

    /// <summary>
    /// Appends with no separator, so two waits read "wait isSceneInitializedwait
    /// isSceneInitialized".
    /// </summary>
    private void state(string s)
    {
        stateLabel += s;
    }

    private void stateReset()
    {
        stateLabel = string.Empty;
    }
}
