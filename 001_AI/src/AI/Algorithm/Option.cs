namespace AI.Algorithm
{
	/// <summary>An option an algorithm sees: its score in all and the action taken first.</summary>
	public class Option
	{
		public readonly float TotalScore;
		public readonly AIUnitAction FirstAction;

		public Option(float totalScore, AIUnitAction firstAction)
		{
			TotalScore = totalScore;
			FirstAction = firstAction;
		}
	}
}
