namespace GameCore
{
	/// <summary>Where a duel is played: its stage, and the story ids shown with it (null for none).</summary>
	public class DuelEnvironment
	{
		public int[] storys;
		public BL.Stage stage;
	}
}
