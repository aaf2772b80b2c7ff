using System.Collections.Generic;
using System.Linq;
using GameCore;

namespace AI.Algorithm
{
	/// <summary>
	/// An algorithm whose options are actions of each living unit, as AIScorer scores them against
	/// the units of the other sides: each action chosen is an option of its own.
	/// </summary>
	public abstract class ScoredAlgorithm : IAIAlgorithm
	{
		private BL env;

		public void Init(BL env)
		{
			this.env = env;
		}

		public IEnumerable<Option> GetOptions(IEnumerable<BL.AIUnit> units)
		{
			foreach (var unit in units.Where(x => x.hp > 0))
			{
				foreach (var action in actions(new AIScorer(unit, units.ToList(), env.getTargetAIUnits(unit), env)))
				{
					yield return new Option(action.Score, new AIUnitAction(unit, action));
				}
			}
		}

		/// <summary>The unit's actions the algorithm gives as options.</summary>
		protected abstract IEnumerable<AIAction> actions(AIScorer scorer);
	}
}
