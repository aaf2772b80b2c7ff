namespace GameCore
{
	public partial class BL
	{
		/// <summary>The gear a unit attacks with.</summary>
		public class Weapon
		{
			public int gearId;

			public MasterDataTable.GearGear gear
			{
				get { return MasterData.Row(MasterData.GearGear, gearId); }
			}
		}
	}
}
