namespace GameCore
{
	public partial class BL
	{
		/// <summary>A unit as the AI sees it: where it stands and its hp, from the unit on the field.</summary>
		public class AIUnit
		{
			public readonly UnitPosition unitPosition;
			public int row;
			public int column;
			public int hp;

			public AIUnit(UnitPosition unitPosition)
			{
				this.unitPosition = unitPosition;
				row = unitPosition.row;
				column = unitPosition.column;
				hp = unitPosition.unit.hp;
			}
		}
	}
}
