using System.Collections.Generic;
using System.Linq;
using GameCore;
using UnityEngine;

/// <summary>The battle's AI: it plans with its logic's algorithm for the units it is given, on the battle (env).</summary>
public class BasicAI : MonoBehaviour
{
    public BL env;
    public AILogic aiLogic = new AILogic();

    /// <summary>The units the AI moves: their AI units, all still to act.</summary>
    public void initUnits(List<BL.UnitPosition> units)
    {
        env.aiUnits.value = env.aiUnitPositions.value.Where(x => units.Contains(x.unitPosition)).ToList();
        env.aiActionUnits.value = env.aiUnits.value.ToList();
    }
}
