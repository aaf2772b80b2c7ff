using System.Collections.Generic;

namespace AI.Algorithm
{
	/// <summary>Each living unit on its own: one option per unit, its best action.</summary>
	public class Simple : ScoredAlgorithm
	{
		protected override IEnumerable<AIAction> actions(AIScorer scorer)
		{
			return new[] { scorer.GetOptimizedAction() };
		}
	}
}
