using System.Collections;
using System.Linq;
using GameCore;
using MasterDataTable;
using UnityEngine;

/// <summary>
/// The battle manager on the Managers object: keeps the battle to fight (battleInfo), starts it in
/// the battle scene and builds its environment, prepares it and plays its duels in the duel scene.
/// </summary>
public class NGBattleManager : Singleton<NGBattleManager>
{
    public BattleInfo battleInfo;

    /// <summary>True from startBattle until the battle is left.</summary>
    public bool isBattleEnable;

    /// <summary>The battle's environment, built by initEnvironment.</summary>
    public BE environment { get; private set; }

    /// <summary>The Managers object; the battle scene sets it before initEnvironment.</summary>
    private GameObject managers;

    /// <summary>Starts the battle: changes to the battle scene, where its AI (NGBattleAIManager, BasicAI) lives.</summary>
    public void startBattle(BattleInfo battleInfo)
    {
        this.battleInfo = battleInfo;
        isBattleEnable = true;
        Singleton<NGSceneManager>.GetInstance().changeScene("battle");
    }

    /// <summary>
    /// Builds the environment of battleInfo while the screen shows it is loading: the stage's map
    /// panels with their landforms, the deck's units (SM.PlayerDeck) from the bottom row up, left
    /// to right, and the enemies at their places, a unit a frame as the field brings them in.
    /// </summary>
    public IEnumerator initEnvironment()
    {
        var root = managers.GetComponent<CommonRoot>();
        root.isLoading = true;
        var map = battleInfo.stage.map;
        var env = new BE { battleInfo = battleInfo, panels = new BL.Panel[map.height, map.width] };
        battleInfo.stage.ApplyLandforms((x, y, panel) => env.panels[y, x] = new BL.Panel(y, x, panel.landform_BattleLandform));
        var playerUnits = SMManager.Get<SM.PlayerUnit[]>();
        var deck = SMManager.Get<SM.PlayerDeck[]>()[battleInfo.deckIndex].player_unit_ids.Where(x => x.HasValue).Select(id => playerUnits.First(x => x.id == id)).ToArray();
        for (int i = 0; i < deck.Length; i++)
        {
            place(env, createUnit(deck[i], i, true), i / map.width, i % map.width);
            yield return null;
        }
        var enemies = MasterData.BattleStageEnemyList.Where(x => battleInfo.enemy_ids.Contains(x.ID)).ToArray();
        for (int i = 0; i < enemies.Length; i++)
        {
            place(env, createUnit(SM.PlayerUnit.FromEnemy(enemies[i]), i, false), enemies[i].y, enemies[i].x);
            yield return null;
        }
        environment = env;
        BattleFuncs.environment.Reset(env);
        root.isLoading = false;
    }

    private static void place(BE env, BL.Unit unit, int row, int column)
    {
        env.unitPositions.value.Add(new BL.UnitPosition { unit = unit, row = row, column = column });
    }

    /// <summary>The battle's unit of a player's unit: its weapon, skills and magic bullets, at full hp.</summary>
    private static BL.Unit createUnit(SM.PlayerUnit playerUnit, int index, bool isPlayerControl)
    {
        var skills = playerUnit.skills.Select(x => x.skill).ToArray();
        var unit = new BL.Unit
        {
            unitId = playerUnit._unit,
            playerUnit = playerUnit,
            lv = playerUnit.level,
            weapon = new BL.Weapon { gearId = playerUnit.equippedNonShieldGearOrInitial.ID },
            index = index,
            ougi = skills.Where(x => x.skill_type == BattleskillSkillType.release).Select(x => new BL.Skill { id = x.ID, useTurn = x.charge_turn }).FirstOrDefault(),
            skills = skills.Where(x => x.skill_type == BattleskillSkillType.command).Select(x => new BL.Skill { id = x.ID, useTurn = x.charge_turn }).ToArray(),
            magicBullets = skills.Where(x => x.skill_type == BattleskillSkillType.magic).Select(x => new BL.MagicBullet { skillId = x.ID }).ToArray(),
            isPlayerControl = isPlayerControl,
        };
        unit.hp = unit.parameter.Hp;
        return unit;
    }

    /// <summary>Prepares the battle of battleInfo: its map's far lightmap lights the duels.</summary>
    public IEnumerator initBattle()
    {
        var lightmap = battleInfo.stage.map.LoadDuelFarLightmap();
        yield return lightmap.Wait();
        LightmapSettings.lightmapsMode = LightmapsMode.Single;
        LightmapSettings.bakedColorSpace = ColorSpace.Gamma;
        LightmapSettings.lightmaps = new[] { new LightmapData { lightmapFar = lightmap.Result } };
    }

    /// <summary>Plays the duel in the duel scene (battle018_1), on the battle's stage.</summary>
    public void startDuel(DuelResult duelResult)
    {
        var env = new DuelEnvironment { stage = new BL.Stage(battleInfo.stageId) };
        Singleton<NGSceneManager>.GetInstance().changeScene("battle018_1", true, duelResult, env);
    }
}
