using System;
using MasterDataTable;

namespace SM
{
	/// <summary>An item the player holds: a gear or a supply (entity_type), entity_id in its table.</summary>
	[Serializable]
	public class PlayerItem
	{
		public int id;
		public int player_id;
		public int _entity_type;
		public int entity_id;
		public int quantity;
		public int gear_level;
		public int gear_exp_next;
		public bool for_battle;
		public bool favorite;
		public bool is_new;
		public bool broken;

		public CommonRewardType entity_type { get { return (CommonRewardType)_entity_type; } }
		public GearGear gear { get { return MasterData.Row(MasterData.GearGear, entity_id); } }
	}
}
