namespace GameCore
{
	public partial class BL
	{
		/// <summary>Where a unit stands.</summary>
		public class UnitPosition
		{
			public Unit unit;
			public int row;
			public int column;
		}
	}
}
