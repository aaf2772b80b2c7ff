using System;
using MasterDataTable;

namespace SM
{
	/// <summary>A unit the player holds.</summary>
	[Serializable]
	public class PlayerUnit
	{
		public int id;
		public int player_id;
		public int _unit;
		public int _unit_type;
		public int level;
		public int max_level;
		public int exp;
		/// <summary>Experience still wanted for the next level.</summary>
		public int exp_next;
		public int breakthrough_count;
		public int move;
		public bool is_enemy;
		public PlayerUnitStatus hp;
		public PlayerUnitStatus strength;
		public PlayerUnitStatus vitality;
		public PlayerUnitStatus intelligence;
		public PlayerUnitStatus mind;
		public PlayerUnitStatus agility;
		public PlayerUnitStatus dexterity;
		public PlayerUnitStatus lucky;
		public PlayerUnitSkills[] skills;
		/// <summary>Ids of the player's items the unit holds, the weapon first.</summary>
		public int?[] equip_gear_ids;
		public PlayerItem primary_equipped_gear;

		public UnitUnit unit { get { return MasterData.Row(MasterData.UnitUnit, _unit); } }
		public UnitType unit_type { get { return MasterData.Row(MasterData.UnitType, _unit_type); } }
	}
}
