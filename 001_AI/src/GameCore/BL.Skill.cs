namespace GameCore
{
	public partial class BL
	{
		/// <summary>A skill of a unit: useTurn turns to wait before use, remain uses left.</summary>
		public class Skill
		{
			public int id;
			public int useTurn;
			public int remain;

			public MasterDataTable.BattleskillSkill skill
			{
				get { return MasterData.Row(MasterData.BattleskillSkill, id); }
			}
		}
	}
}
