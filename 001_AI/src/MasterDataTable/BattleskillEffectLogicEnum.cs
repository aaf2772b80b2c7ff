namespace MasterDataTable
{
	/// <summary>
	/// What a skill effect does: fix_ adds its "value", ratio_ multiplies by its "percentage",
	/// critical_guard takes away the opponent's critical.
	/// </summary>
	public enum BattleskillEffectLogicEnum
	{
		fix_hp = 1,
		fix_strength = 2,
		fix_vitality = 3,
		fix_intelligence = 4,
		fix_mind = 5,
		fix_agility = 6,
		fix_dexterity = 7,
		fix_luck = 8,
		fix_move = 9,
		fix_physical_attack = 10,
		fix_physical_defense = 11,
		fix_magic_attack = 12,
		fix_magic_defense = 13,
		fix_hit = 14,
		fix_critical = 15,
		fix_evasion = 16,
		ratio_hp = 101,
		ratio_strength = 102,
		ratio_vitality = 103,
		ratio_intelligence = 104,
		ratio_mind = 105,
		ratio_agility = 106,
		ratio_dexterity = 107,
		ratio_luck = 108,
		ratio_move = 109,
		ratio_physical_attack = 110,
		ratio_physical_defense = 111,
		ratio_magic_attack = 112,
		ratio_magic_defense = 113,
		ratio_hit = 114,
		ratio_critical = 115,
		ratio_evasion = 116,
		critical_guard = 201,
	}
}
