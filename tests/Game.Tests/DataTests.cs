/*
 * Checks the master data tables. Rows load from their files by column position into tables that
 * are cached once. Each related-id property resolves through MasterData, and a missing id logs a
 * key-not-found line before it throws. The shipped data must hold only ids that resolve. Each
 * table is read both as a row list (the XList form) and as a dictionary by id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MasterDataTable;
using UnityEngine;
using Xunit;

public class DataTests : GameTest
{
    public static IEnumerable<object[]> RowsWithAMissingRelatedId()
    {
        // Each row names id 99, which its related table lacks; the lambda defers reading the
        // related property so Assert.Throws can run it.
        Func<object> banner = () => new BannerMyPage { destination_BannerDestination = 99 }.destination;
        Func<object> unit = () => new UnitUnit { job_UnitJob = 99 }.job;
        yield return new object[] { banner, "Error: Key not Found: MasterData.BannerDestination[99]" };
        yield return new object[] { unit, "Error: Key not Found: MasterData.UnitJob[99]" };
    }

    [Theory]
    [MemberData(nameof(RowsWithAMissingRelatedId))]
    public void AMissingRelatedIdIsLoggedAndThenThrows(Func<object> related, string log)
    {
        // The throw is checked first and the log after, so the property must write its line before
        // the exception leaves it.
        Assert.Throws<KeyNotFoundException>(related);
        Assert.Contains(log, Debug.Logs);
    }

    [Fact]
    public void ATableLoadsOnceFromItsFileWithEachRowParsedByPosition()
    {
        // GetList takes the file name, a row parser and a key selector; Assert.Same shows that
        // MasterData.BattleStage hands back this cached instance rather than loading it again.
        var stages = MasterDataCache.GetList("BattleStage", BattleStage.Parse, x => x.ID);

        Assert.Same(stages, MasterData.BattleStage);
        Assert.Equal("草原", stages[1].map.name);
        // Day 4 of login bonus 1 is a gear reward, so its reward_id is a key of GearGear.
        var day4 = MasterData.LoginbonusRewardList.Single(x => x.loginbonus == 1 && x.number == 4);
        Assert.Equal(CommonRewardType.gear, day4.reward_type);
        Assert.Equal("アイアンソード", MasterData.GearGear[day4.reward_id].name);
        // Dates stay strings for BannerMyPage.ParseList to parse, and null columns stay unset.
        var banners = MasterData.BannerMyPageList;
        Assert.Equal(new DateTime(2024, 4, 1), banners[0].start_at);
        Assert.Null(banners[1].start_at);
        Assert.Null(banners[1].priority);
        // Effect arguments are read into a map from name to number, here percentage 1.5.
        Assert.Equal(1.5f, MasterData.BattleskillEffectList.Single(x => x.skill.ID == 400000002).args["percentage"]);
    }

    /// <summary>Every id a shipped row names is in its table, and each login bonus has days 1 to 10.</summary>
    [Fact]
    public void EveryRelatedIdInTheShippedDataExists()
    {
        // Each related property throws on a missing id, so building the concatenation is itself
        // the check.
        foreach (var unit in MasterData.UnitUnitList)
        {
            Assert.NotNull(unit.job.name + unit.character.name + unit.rarity.name + unit.kind.name);
            // A unit's initial gear must be of the unit's own gear kind.
            Assert.Equal(unit.kind_GearKind, unit.initial_gear.kind_GearKind);
        }
        Assert.All(MasterData.GearGearList, x => Assert.NotNull(x.kind.name + x.rarity.name));
        Assert.All(MasterData.BattleskillEffectList, x => Assert.NotNull(x.skill.name));
        Assert.All(MasterData.BattleStageList, x => Assert.NotNull(x.map.name));
        Assert.All(MasterData.BattleMapLandformList, x => Assert.NotNull(x.landform.name));
        foreach (var map in MasterData.BattleMapList)
        {
            // A map needs exactly one landform row per cell; for example, a 10 by 8 map needs 80
            // rows.
            Assert.Equal(map.width * map.height, MasterData.BattleMapLandformList.Count(x => x.map_BattleMap == map.ID));
        }
        foreach (var enemy in MasterData.BattleStageEnemyList)
        {
            Assert.True(MasterData.BattleStage.ContainsKey(enemy.stage_BattleStage) && MasterData.UnitUnit.ContainsKey(enemy.unit_UnitUnit));
        }
        Assert.All(MasterData.BannerMyPageList, x => Assert.NotNull(x.destination.scene_name));
        Assert.All(MasterData.QuestExtraMissionList, x => Assert.NotNull(x.quest_s.name));
        var rewards = MasterData.LoginbonusRewardList.Select(x => Tuple.Create(x.reward_type, x.reward_id))
            .Concat(MasterData.QuestExtraMissionList.Select(x => Tuple.Create(x.entity_type, x.entity_id)));
        foreach (var reward in rewards)
        {
            // Only unit, supply and gear rewards name a row to look up, and any other type passes.
            var found = reward.Item1 == CommonRewardType.unit ? MasterData.UnitUnit.ContainsKey(reward.Item2)
                : reward.Item1 == CommonRewardType.supply ? MasterData.SupplySupply.ContainsKey(reward.Item2)
                : reward.Item1 == CommonRewardType.gear ? MasterData.GearGear.ContainsKey(reward.Item2)
                : true;
            Assert.True(found, reward.ToString());
        }
        foreach (var bonus in MasterData.LoginbonusRewardList.GroupBy(x => x.loginbonus))
        {
            // Each bonus's day numbers, once sorted, must be exactly 1 to 10, so a gap or a
            // repeated day fails.
            Assert.Equal(Enumerable.Range(1, 10), bonus.Select(x => x.number).OrderBy(x => x));
        }
    }
}
