// Stand-in for the Unity scene asset of the battle scene ("battle", which NGBattleManager.startBattle
// changes to), for what no scene class tells the scene loader: the battle's AI manager,
// NGBattleAIManager, with its AI, BasicAI. Not the scene's own data.
using UnityEngine;

public static class BattleSceneAsset
{
    public static void Lay(GameObject scene)
    {
        scene.AddComponent<NGBattleAIManager>().ai = scene.AddComponent<BasicAI>();
    }
}
