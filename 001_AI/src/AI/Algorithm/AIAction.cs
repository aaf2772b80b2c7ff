using System.Collections.Generic;
using GameCore;

namespace AI.Algorithm
{
	/// <summary>
	/// What a unit does: it moves to Panel and, with a Target, attacks it there (Attack) and takes
	/// its Counter (null when there is none); Score is what its AI pattern gave it over DebugVars.
	/// </summary>
	public class AIAction
	{
		public readonly float Score;
		public readonly BL.Panel Panel;
		public readonly BL.AIUnit Target;
		public readonly AttackStatus Attack;
		public readonly AttackStatus Counter;
		private readonly Dictionary<string, float> vars;

		public AIAction(float score, BL.Panel panel, BL.AIUnit target, AttackStatus attack, AttackStatus counter, Dictionary<string, float> vars)
		{
			Score = score;
			Panel = panel;
			Target = target;
			Attack = attack;
			Counter = counter;
			this.vars = vars;
		}

		/// <summary>The variables the score was worked out over.</summary>
		public Dictionary<string, float> DebugVars()
		{
			return vars;
		}
	}
}
