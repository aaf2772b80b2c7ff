namespace GameCore
{
	public partial class BL
	{
		/// <summary>The sides of a battle.</summary>
		public enum ForceID
		{
			player,
			neutral,
			enemy,
		}
	}
}
