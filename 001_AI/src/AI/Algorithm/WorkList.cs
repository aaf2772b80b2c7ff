using System.Collections.Generic;

namespace AI.Algorithm
{
	/// <summary>The work list of every action of every living unit, each an option of its own.</summary>
	public class WorkList : ScoredAlgorithm
	{
		protected override IEnumerable<AIAction> actions(AIScorer scorer)
		{
			return scorer.GetActions();
		}
	}
}
