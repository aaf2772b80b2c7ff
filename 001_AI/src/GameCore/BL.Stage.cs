namespace GameCore
{
	public partial class BL
	{
		/// <summary>The stage a battle or a duel is fought on.</summary>
		public class Stage
		{
			public readonly int id;

			public Stage(int id)
			{
				this.id = id;
			}

			public MasterDataTable.BattleStage stage
			{
				get { return MasterData.Row(MasterData.BattleStage, id); }
			}
		}
	}
}
