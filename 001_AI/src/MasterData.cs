/*
 * Each table is a static property that asks MasterDataCache for its rows by table name, giving the
 * row type's parser and the row's ID as the key. The cache reads the file on the first request and
 * hands back the same dictionary afterwards. The List properties copy the dictionary's values into
 * a new array on every access. Row looks an id up with a logged error when it is missing, and the
 * two Load methods pick one stage's or one map's rows out of a whole list by a foreign key. Rows
 * such as BattleStage and BattleMapLandform reach other tables through Row.
 */
using System.Collections.Generic;
using System.Linq;
using MasterDataTable;
using UnityEngine;

/// <summary>
/// The master data tables by id (MasterData.X) and in file order (MasterData.XList), each loaded
/// through MasterDataCache on first use.
/// </summary>
public static class MasterData
{
	/// <summary>
	/// The row of the table by id. An unknown id is logged as BannerMyPage.destination logs it, and
	/// the lookup then throws.
	/// </summary>
	public static T Row<T>(Dictionary<int, T> table, int id)
	{
		if (!table.ContainsKey(id))
		{
			// typeof(T) is the row type, so a missing id 7 in BattleStage logs "Key not Found:
			// MasterData.BattleStage[7]"; the message names the property only because each
			// property here shares its row type's name.
			Debug.LogError("Key not Found: MasterData." + typeof(T).Name + "[" + id + "]");
		}
		// The check above only adds the log; this indexer still throws KeyNotFoundException for
		// the same id.
		return table[id];
	}

	/// <summary>
	/// The table name is both the cache key and the file name, and GetList casts the cached object
	/// to Dictionary&lt;int, T&gt;, so two properties passing one name must pass the same row type.
	/// </summary>
	public static Dictionary<int, UnitUnit> UnitUnit { get { return MasterDataCache.GetList("UnitUnit", MasterDataTable.UnitUnit.Parse, x => x.ID); } }
	/// <summary>
	/// A new array on every access, so a caller walking it in a loop should keep one copy rather
	/// than read the property each time.
	/// </summary>
	public static UnitUnit[] UnitUnitList { get { return UnitUnit.Values.ToArray(); } }
	public static Dictionary<int, UnitJob> UnitJob { get { return MasterDataCache.GetList("UnitJob", MasterDataTable.UnitJob.Parse, x => x.ID); } }
	public static Dictionary<int, UnitCharacter> UnitCharacter { get { return MasterDataCache.GetList("UnitCharacter", MasterDataTable.UnitCharacter.Parse, x => x.ID); } }
	public static Dictionary<int, UnitRarity> UnitRarity { get { return MasterDataCache.GetList("UnitRarity", MasterDataTable.UnitRarity.Parse, x => x.ID); } }
	public static Dictionary<int, UnitType> UnitType { get { return MasterDataCache.GetList("UnitType", MasterDataTable.UnitType.Parse, x => x.ID); } }

	public static Dictionary<int, GearGear> GearGear { get { return MasterDataCache.GetList("GearGear", MasterDataTable.GearGear.Parse, x => x.ID); } }
	public static GearGear[] GearGearList { get { return GearGear.Values.ToArray(); } }
	public static Dictionary<int, GearKind> GearKind { get { return MasterDataCache.GetList("GearKind", MasterDataTable.GearKind.Parse, x => x.ID); } }
	/// <summary>
	/// Tables exposed only as a list are still keyed by ID while loading, so a duplicate ID in
	/// their file throws even though no caller looks rows up by id.
	/// </summary>
	public static GearRankIncr[] GearRankIncrList { get { return MasterDataCache.GetList("GearRankIncr", MasterDataTable.GearRankIncr.Parse, x => x.ID).Values.ToArray(); } }

	public static Dictionary<int, SupplySupply> SupplySupply { get { return MasterDataCache.GetList("SupplySupply", MasterDataTable.SupplySupply.Parse, x => x.ID); } }
	public static LoginbonusReward[] LoginbonusRewardList { get { return MasterDataCache.GetList("LoginbonusReward", MasterDataTable.LoginbonusReward.Parse, x => x.ID).Values.ToArray(); } }
	public static ConstsConsts[] ConstsConstsList { get { return MasterDataCache.GetList("ConstsConsts", MasterDataTable.ConstsConsts.Parse, x => x.ID).Values.ToArray(); } }
	/// <summary>
	/// These two banner tables hand over ParseList rather than Parse as the row parser; both take
	/// one positional row.
	/// </summary>
	public static Dictionary<int, BannerDestination> BannerDestination { get { return MasterDataCache.GetList("BannerDestination", MasterDataTable.BannerDestination.ParseList, x => x.ID); } }
	public static BannerMyPage[] BannerMyPageList { get { return MasterDataCache.GetList("BannerMyPage", MasterDataTable.BannerMyPage.ParseList, x => x.ID).Values.ToArray(); } }

	public static Dictionary<int, BattleskillSkill> BattleskillSkill { get { return MasterDataCache.GetList("BattleskillSkill", MasterDataTable.BattleskillSkill.Parse, x => x.ID); } }
	public static BattleskillSkill[] BattleskillSkillList { get { return BattleskillSkill.Values.ToArray(); } }
	public static BattleskillEffect[] BattleskillEffectList { get { return MasterDataCache.GetList("BattleskillEffect", MasterDataTable.BattleskillEffect.Parse, x => x.ID).Values.ToArray(); } }
	public static Dictionary<int, IntimateDuelSupport> IntimateDuelSupport { get { return MasterDataCache.GetList("IntimateDuelSupport", MasterDataTable.IntimateDuelSupport.Parse, x => x.ID); } }

	public static Dictionary<int, BattleStage> BattleStage { get { return MasterDataCache.GetList("BattleStage", MasterDataTable.BattleStage.Parse, x => x.ID); } }
	public static BattleStage[] BattleStageList { get { return BattleStage.Values.ToArray(); } }
	public static BattleStageEnemy[] BattleStageEnemyList { get { return MasterDataCache.GetList("BattleStageEnemy", MasterDataTable.BattleStageEnemy.Parse, x => x.ID).Values.ToArray(); } }
	public static Dictionary<int, BattleMap> BattleMap { get { return MasterDataCache.GetList("BattleMap", MasterDataTable.BattleMap.Parse, x => x.ID); } }
	public static BattleMap[] BattleMapList { get { return BattleMap.Values.ToArray(); } }
	public static BattleMapLandform[] BattleMapLandformList { get { return MasterDataCache.GetList("BattleMapLandform", MasterDataTable.BattleMapLandform.Parse, x => x.ID).Values.ToArray(); } }
	public static Dictionary<int, BattleLandform> BattleLandform { get { return MasterDataCache.GetList("BattleLandform", MasterDataTable.BattleLandform.Parse, x => x.ID); } }
	public static BattleLandform[] BattleLandformList { get { return BattleLandform.Values.ToArray(); } }
	public static BattleAIPattern[] BattleAIPatternList { get { return MasterDataCache.GetList("BattleAIPattern", MasterDataTable.BattleAIPattern.Parse, x => x.ID).Values.ToArray(); } }

	/// <summary>Loads the stage's enemies and gives them; one file holds every stage's, read once.</summary>
	public static BattleStageEnemy[] LoadBattleStageEnemy(BattleStage stage)
	{
		// Each call builds the full-table array from the List property and scans it all; a stage
		// with no enemy rows gives an empty array, not an error.
		return BattleStageEnemyList.Where(x => x.stage_BattleStage == stage.ID).ToArray();
	}

	/// <summary>Loads the map's panels and gives them; one file holds every map's, read once.</summary>
	public static BattleMapLandform[] LoadBattleMapLandform(BattleMap map)
	{
		// Keeps the panels whose map_BattleMap equals map.ID; a map with no panel rows gives an
		// empty array, so ApplyLandforms then calls nothing.
		return BattleMapLandformList.Where(x => x.map_BattleMap == map.ID).ToArray();
	}

	public static Dictionary<int, QuestExtraS> QuestExtraS { get { return MasterDataCache.GetList("QuestExtraS", MasterDataTable.QuestExtraS.Parse, x => x.ID); } }
	public static QuestExtraMission[] QuestExtraMissionList { get { return MasterDataCache.GetList("QuestExtraMission", MasterDataTable.QuestExtraMission.Parse, x => x.ID).Values.ToArray(); } }
}
