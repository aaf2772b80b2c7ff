using GameCore;

namespace AI.Algorithm
{
	/// <summary>An action and the unit that takes it.</summary>
	public class AIUnitAction
	{
		public readonly BL.AIUnit Unit;
		public readonly AIAction Action;

		public AIUnitAction(BL.AIUnit unit, AIAction action)
		{
			Unit = unit;
			Action = action;
		}
	}
}
