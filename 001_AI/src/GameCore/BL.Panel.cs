namespace GameCore
{
	public partial class BL
	{
		/// <summary>A panel of the battle field and its landform.</summary>
		public class Panel
		{
			public readonly int row;
			public readonly int column;
			private readonly int landformId;

			public Panel(int row, int column, int landformId)
			{
				this.row = row;
				this.column = column;
				this.landformId = landformId;
			}

			public MasterDataTable.BattleLandform landform
			{
				get { return MasterData.Row(MasterData.BattleLandform, landformId); }
			}

			/// <summary>"columnxrow", as the AI screen writes positions.</summary>
			public string ShowPosition()
			{
				return column + "x" + row;
			}
		}
	}
}
