using System.Collections;
using GameCore;
using UnityEngine;

/// <summary>
/// The battle manager on the Managers object: keeps the battle to fight (battleInfo), prepares it
/// and plays its duels in the duel scene.
/// </summary>
public class NGBattleManager : Singleton<NGBattleManager>
{
    public BattleInfo battleInfo;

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
