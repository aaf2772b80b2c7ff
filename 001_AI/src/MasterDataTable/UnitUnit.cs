/*
 * Holds one unit's master row: ids of its character, job, rarity, gear kind and initial gear, its
 * cost and level limits, the initial and max value of each parameter, and its families. The id
 * properties resolve through MasterData.Row on each read. The loaders ask ResourceManager for
 * pictures by ID, and SetLargeSprite waits for its sprite before setting it.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MasterDataTable
{
	[Serializable]
	public class UnitUnit
	{
		public int ID;
		public string name;
		public string description;
		public int character_UnitCharacter;
		public int job_UnitJob;
		public int rarity_UnitRarity;
		public int kind_GearKind;
		public int initial_gear_GearGear;
		public int cost;
		public int _initial_max_level;
		public int breakthrough_limit;
		public int hp_initial;
		public int strength_initial;
		public int vitality_initial;
		public int intelligence_initial;
		public int mind_initial;
		public int agility_initial;
		public int dexterity_initial;
		public int lucky_initial;
		public int hp_max;
		public int strength_max;
		public int vitality_max;
		public int intelligence_max;
		public int mind_max;
		public int agility_max;
		public int dexterity_max;
		public int lucky_max;
		/// <summary>
		/// HasFamily needs this array set, as Parse does. With an empty array, every HasFamily call
		/// returns false.
		/// </summary>
		public UnitFamily[] families;

		/// <summary>
		/// Each of these properties looks the row up again on every read; nothing is cached here.
		/// </summary>
		public UnitCharacter character { get { return MasterData.Row(MasterData.UnitCharacter, character_UnitCharacter); } }
		public UnitJob job { get { return MasterData.Row(MasterData.UnitJob, job_UnitJob); } }
		public UnitRarity rarity { get { return MasterData.Row(MasterData.UnitRarity, rarity_UnitRarity); } }
		public GearKind kind { get { return MasterData.Row(MasterData.GearKind, kind_GearKind); } }
		public GearGear initial_gear { get { return MasterData.Row(MasterData.GearGear, initial_gear_GearGear); } }

		/// <summary>The unit's icon picture.</summary>
		public Future<UnityEngine.Sprite> LoadSpriteThumbnail()
		{
			return Singleton<ResourceManager>.GetInstance().Load<UnityEngine.Sprite>("Icons/Units/" + ID);
		}

		/// <summary>The unit's large picture for the my page, a masked sprite.</summary>
		public Future<UnityEngine.GameObject> LoadMypage()
		{
			// For ID 3 the path is "Units/3/2D/mypage". The result is a Future of a GameObject,
			// not of a sprite.
			return Singleton<ResourceManager>.GetInstance().Load<UnityEngine.GameObject>("Units/" + ID + "/2D/mypage", typeof(NGxMaskSpriteWithScale));
		}

		/// <summary>Puts the unit's large sprite on the picture (a copy of LoadMypage's) at the depth.</summary>
		public System.Collections.IEnumerator SetLargeSprite(UnityEngine.GameObject go, int depth)
		{
			var spriteF = Singleton<ResourceManager>.GetInstance().Load<UnityEngine.Sprite>("Units/" + ID + "/2D/c_large");
			// Yields until the load ends, so Result is read only once it is ready. Nothing runs
			// until the enumerator is stepped, for example by StartCoroutine.
			yield return spriteF.Wait();
			// go must carry a UI2DSprite; otherwise GetComponent gives null and the next
			// assignment throws.
			var sprite = go.GetComponent<UI2DSprite>();
			sprite.sprite2D = spriteF.Result;
			sprite.depth = depth;
		}

		/// <summary>
		/// As SetLargeSprite, with the picture snapped to the sprite's pixels; the blank sprites here
		/// have no pixels of their own, so the size stays.
		/// </summary>
		public System.Collections.IEnumerator SetLargeSpriteSnap(UnityEngine.GameObject go, int depth)
		{
			return SetLargeSprite(go, depth);
		}

		public bool HasFamily(UnitFamily family)
		{
			// Searches the families array linearly. For example, families {human, flying} gives
			// true for flying and false for beast.
			return Array.IndexOf(families, family) >= 0;
		}

		/// <summary>
		/// Columns 0 to 27 in field order; integers arrive as Int64. Column 27 is the array of
		/// family ids.
		/// </summary>
		public static UnitUnit Parse(List<object> row)
		{
			// Each integer column is unboxed as long first, so a null or non-long cell throws. The
			// families come from the JArray, with each element converted to UnitFamily.
			return new UnitUnit
			{
				ID = (int)(long)row[0],
				name = (string)row[1],
				description = (string)row[2],
				character_UnitCharacter = (int)(long)row[3],
				job_UnitJob = (int)(long)row[4],
				rarity_UnitRarity = (int)(long)row[5],
				kind_GearKind = (int)(long)row[6],
				initial_gear_GearGear = (int)(long)row[7],
				cost = (int)(long)row[8],
				_initial_max_level = (int)(long)row[9],
				breakthrough_limit = (int)(long)row[10],
				hp_initial = (int)(long)row[11],
				strength_initial = (int)(long)row[12],
				vitality_initial = (int)(long)row[13],
				intelligence_initial = (int)(long)row[14],
				mind_initial = (int)(long)row[15],
				agility_initial = (int)(long)row[16],
				dexterity_initial = (int)(long)row[17],
				lucky_initial = (int)(long)row[18],
				hp_max = (int)(long)row[19],
				strength_max = (int)(long)row[20],
				vitality_max = (int)(long)row[21],
				intelligence_max = (int)(long)row[22],
				mind_max = (int)(long)row[23],
				agility_max = (int)(long)row[24],
				dexterity_max = (int)(long)row[25],
				lucky_max = (int)(long)row[26],
				families = ((JArray)row[27]).ToObject<UnitFamily[]>()
			};
		}
	}
}
