/*
 * Holds one row of the gear table: its stats, its range, an optional fixed damage and its
 * per-parameter increments. Parse fills it from a row of boxed Int64 and string cells. The kind,
 * rarity and attack_type properties turn the stored ids into a row or an enum, and the two loaders
 * fetch the gear's pictures by ID through ResourceManager.
 */
using System;
using System.Collections.Generic;

namespace MasterDataTable
{
	[Serializable]
	public class GearGear
	{
		public int ID;
		public string name;
		public int kind_GearKind;
		public int rarity_UnitRarity;
		public int attack_type_GearAttackType;
		public int power;
		public int physical_defense;
		public int magic_defense;
		public int hit;
		public int critical;
		public int evasion;
		public int weight;
		public int min_range;
		public int max_range;
		/// <summary>Damage dealt whatever the parameters; null for ordinary gear.</summary>
		public int? fix_damage;
		public int hp_incremental;
		public int strength_incremental;
		public int vitality_incremental;
		public int intelligence_incremental;
		public int mind_incremental;
		public int agility_incremental;
		public int dexterity_incremental;
		public int lucky_incremental;

		public GearKind kind { get { return MasterData.Row(MasterData.GearKind, kind_GearKind); } }
		public UnitRarity rarity { get { return MasterData.Row(MasterData.UnitRarity, rarity_UnitRarity); } }
		/// <summary>
		/// A plain cast, so an id outside GearAttackType's members still gives a value, only an
		/// unnamed one.
		/// </summary>
		public GearAttackType attack_type { get { return (GearAttackType)attack_type_GearAttackType; } }

		/// <summary>The gear's icon picture.</summary>
		public Future<UnityEngine.Sprite> LoadSpriteThumbnail()
		{
			// For ID 12 the path is "Icons/Gear/12". The sprite arrives through a Future, so
			// callers wait on it before reading Result.
			return Singleton<ResourceManager>.GetInstance().Load<UnityEngine.Sprite>("Icons/Gear/" + ID);
		}

		/// <summary>The gear's large picture.</summary>
		public Future<UnityEngine.Sprite> LoadSpriteBasic()
		{
			// For ID 12 the path is "Gear/12/basic".
			return Singleton<ResourceManager>.GetInstance().Load<UnityEngine.Sprite>("Gear/" + ID + "/basic");
		}

		/// <summary>Columns 0 to 22 in field order; integers arrive as Int64, column 14 may be null.</summary>
		public static GearGear Parse(List<object> row)
		{
			// A null cell 14 is kept as null, apart from zero, instead of being unboxed, which
			// would throw. Every other integer cell must be a boxed long, or the cast throws.
			return new GearGear
			{
				ID = (int)(long)row[0],
				name = (string)row[1],
				kind_GearKind = (int)(long)row[2],
				rarity_UnitRarity = (int)(long)row[3],
				attack_type_GearAttackType = (int)(long)row[4],
				power = (int)(long)row[5],
				physical_defense = (int)(long)row[6],
				magic_defense = (int)(long)row[7],
				hit = (int)(long)row[8],
				critical = (int)(long)row[9],
				evasion = (int)(long)row[10],
				weight = (int)(long)row[11],
				min_range = (int)(long)row[12],
				max_range = (int)(long)row[13],
				fix_damage = ((row[14] != null) ? new int?((int)(long)row[14]) : null),
				hp_incremental = (int)(long)row[15],
				strength_incremental = (int)(long)row[16],
				vitality_incremental = (int)(long)row[17],
				intelligence_incremental = (int)(long)row[18],
				mind_incremental = (int)(long)row[19],
				agility_incremental = (int)(long)row[20],
				dexterity_incremental = (int)(long)row[21],
				lucky_incremental = (int)(long)row[22]
			};
		}
	}
}
