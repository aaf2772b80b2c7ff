using System.Collections;
using System.Linq;
using GameCore;

/// <summary>The battle scene's AI manager: its ai moves the units it is given.</summary>
public class NGBattleAIManager : UnityEngine.MonoBehaviour
{
    public BasicAI ai;

    /// <summary>Prepares the AI for the battle: it works on the battle, and sees every unit where it stands.</summary>
    public IEnumerator initialize(BattleInfo battleInfo, BE env)
    {
        ai.env = env.core;
        env.core.aiUnitPositions.value = env.core.unitPositions.value.Select(x => new BL.AIUnit(x)).ToList();
        yield break;
    }
}
