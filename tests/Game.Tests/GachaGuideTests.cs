/*
 * Drives the gacha featured-unit screen, the draw-rate screen and the unit and gear guides through
 * the host. It reads the labels, sprites and child objects on screen to check what each screen
 * filled in. Helpers read a label by child name, gather matching objects across the tree, run a
 * Future to completion, and start a coroutine and then settle frames. Several tests edit the first
 * GachaModule that SMManager holds before a screen opens, so that screen builds from the changed
 * module.
 */
using System.Collections;
using System.Linq;
using MasterDataTable;
using SM;
using UnityEngine;
using Xunit;

public class GachaGuideTests : GameTest
{
    /// <summary>
    /// The current scene's root, which the lookups below start from.
    /// </summary>
    private static Transform Scene
    {
        get { return Scenes.sceneObject.transform; }
    }

    private static string Label(Transform parent, string name)
    {
        // Transform.Find looks only at direct children unless the name is a path such as
        // Top/SkillDetailDialog(Clone).
        return parent.Find(name).GetComponent<UILabel>().text;
    }

    private static Transform[] Children(Transform parent, string name)
    {
        // Unlike Find, this searches the whole subtree and returns every match, so a count reveals
        // duplicates.
        return parent.GetComponentsInChildren<Transform>().Where(t => t.name == name).ToArray();
    }

    private static string SpriteOf(string icon)
    {
        // Looks two levels below the scene root for the one instantiated copy of the icon prefab;
        // Single fails if a refill left a second copy.
        return Scene.Cast<Transform>().SelectMany(part => part.Cast<Transform>()).Single(t => t.name == icon + "(Clone)").GetComponent<UI2DSprite>().sprite2D.name;
    }

    private static T Run<T>(Future<T> future)
    {
        // Steps the Wait enumerator to its end without running frames, and then reads Result.
        for (var e = future.Wait(); e.MoveNext();)
        {
        }
        return future.Result;
    }

    private static void Start(IEnumerator routine)
    {
        Scenes.StartCoroutine(routine);
        // Settle runs frames so that the routine has finished before the test checks anything.
        Host.Settle();
    }

    /// <summary>The featured unit screen, stacked on mypage.</summary>
    private static Gacha0067Menu OpenFeatured()
    {
        Host.Open("mypage");
        // true stacks gacha006_7 over mypage, which IbtnBack later returns to.
        Scenes.changeScene("gacha006_7", true);
        Host.Settle();
        return Scenes.sceneObject.GetComponent<Gacha0067Menu>();
    }

    [Fact]
    public void TheFeaturedUnitIsOneOfTheModulesAPickupIconSwitchesToAnotherAndBackReturns()
    {
        // The reward ids of module 0's featured entries, in order; the pickup icons must match
        // them one for one.
        var featured = SMManager.Get<GachaModule[]>()[0].newentity.Select(x => x.reward_id).ToArray();
        var menu = OpenFeatured();
        var pickUps = Scene.Find("Grid").GetComponentsInChildren<Gacha0067hscroll>();
        Assert.Equal(featured, pickUps.Select(x => x.UnitID));
        Assert.Contains(menu.UnitID, featured);

        var other = pickUps.First(x => x.UnitID != menu.UnitID);
        // Runs the chosen icon's click handlers directly.
        EventDelegate.Execute(other.GetComponent<UnitIcon>().button.onClick);
        Host.Settle();

        var unit = MasterData.UnitUnit[other.UnitID];
        Assert.Equal(other.UnitID, menu.UnitID);
        // Name and HP are shown in full-width characters by HalfToEm, while the job name is shown
        // as stored.
        Assert.Equal(Converter.HalfToEm(unit.name), Label(Scene, "TxtTitle"));
        Assert.Equal(Converter.HalfToEm(unit.hp_max.ToString()), Label(Scene, "TxtHp"));
        Assert.Equal(unit.job.name, Label(Scene, "TxtJobname"));
        Assert.Equal(unit.kind.ID.ToString(), SpriteOf("GearKindIcon"));
        // Rarity sprites are named by index plus one; for example, index 2 shows sprite 3.
        Assert.Equal((unit.rarity.index + 1).ToString(), SpriteOf("RarityStarsIcon"));
        // Switching units must not stack mypage again, so only one copy of it stays in the tree.
        Assert.Single(Children(Scene, "mypage(Clone)"));

        Host.Press("IbtnBack");
        Assert.Equal("mypage", Scenes.sceneName);
    }

    [Fact]
    public void AModuleWithNoFeaturedUnitShowsNoPickupIcons()
    {
        // Empties the featured list before the screen opens; the screen must still open, with an
        // empty grid.
        SMManager.Get<GachaModule[]>()[0].newentity = new GachaModuleNewentity[0];
        OpenFeatured();

        Assert.Equal("gacha006_7", Scenes.sceneName);
        Assert.Empty(Scene.Find("Grid").Cast<Transform>());
    }

    [Fact]
    public void ASkillIconOpensTheDialogOfItsSkillWithOneHandlerAfterTheUnitIsSwitched()
    {
        var menu = OpenFeatured();
        // Sets the same unit again so the skill icon is filled twice; the asserts then require one
        // collider and one click handler, not one per fill.
        Start(menu.Set(menu.UnitID));

        var icon = menu.SkillPos[0];
        Assert.Single(icon.SkillIcon.GetComponents<BoxCollider>());
        Assert.Single(icon.SkillIcon.GetComponent<UIButton>().onClick);
        Host.Press("SkillTypeIcon(Clone)");

        var dialog = Scene.Find("Top/SkillDetailDialog(Clone)");
        Assert.True(dialog.gameObject.activeSelf);
        // The dialog opens under Top and shows the skill keyed by the icon's UnitID.
        Assert.Equal(MasterData.BattleskillSkill[icon.UnitID].name, Label(dialog, "TxtSkillname"));
    }

    /// <summary>
    /// Deck 1 has 12 star-3, 4 star-4 and 3 star-5 units at 79, 18 and 3 percent; "more" repeats its
    /// first (star-3) units.
    /// </summary>
    [Theory]
    [InlineData(0, "１２", new[] { 10, 2 }, new[] { 10, 9 })]
    [InlineData(8, "２０", new[] { 10, 10 }, new[] { 10, 10, 7 })]
    public void DrawRatesPageTheUnitsByRarityWithCountsAndPercentagesAndTheTabsSwitch(int more, string star3, int[] star3Pages, int[] allPages)
    {
        var deck = SMManager.Get<GachaModule[]>()[0].decks[0];
        // Appends copies of the first `more` entries, which are star-3; for example, 8 more raises
        // star-3 from 12 to 20.
        deck.entities = deck.entities.Concat(deck.entities.Take(more)).ToArray();
        Host.Open("gacha006_9");
        var containers = Scenes.sceneObject.GetComponent<Gacha0069Scene>().Container;
        // For a tab's container, the count of unit icons on each page; a page holds up to ten, so
        // 19 units give 10 and 9, and 27 give 10, 10 and 7.
        System.Func<int, int[]> pages = i => containers[i].transform.Cast<Transform>().Select(p => p.GetComponentsInChildren<UnitIcon>().Length).ToArray();

        Assert.Equal(allPages, pages(0));
        Assert.Equal(star3Pages, pages(1));
        Assert.Equal(new[] { 4 }, pages(2));
        Assert.Equal(new[] { 3 }, pages(3));
        // Counts appear in full-width digits next to each rarity's percentage, and the percentages
        // stay 79, 18 and 3 when units are added.
        Assert.Equal(new[] { star3, "７９%", "４", "１８%", "３", "３%" },
            new[] { "08", "09", "05", "06", "02", "03" }.Select(n => Label(Scene, "TxtDescription" + n)));

        Host.Press("onStar4Button");
        // The star-4 button shows only the third container; the first container holds all
        // rarities.
        Assert.Equal(new[] { false, false, true, false }, containers.Select(c => c.isActive));
        Host.Press("IbtnBack");
        // Back from the draw rates goes to gacha006_3.
        Assert.Equal("gacha006_3", Scenes.sceneName);
    }

    [Theory]
    [InlineData(1017, true, "NO.００１", "guide011_2_1")]
    [InlineData(800002, true, "NO.１０２", "guide011_3_1")]
    [InlineData(800002, false, "NO.１０２", "mypage")]
    public void ANumberedIconOfAContainedUnitOpensItsGuideFilledForIt(int id, bool contains, string number, string guide)
    {
        var unit = MasterData.UnitUnit[id];
        Host.Open("mypage");
        // Builds a bare object with the icon script and gives it the normal unit icon prefab,
        // which Run loads to completion.
        var icon = SceneLoader.Build("icon", typeof(UnitIconWithNumber)).GetComponent<UnitIconWithNumber>();
        icon.unitIconPrefab = Run(Res.Prefabs.UnitIcon.normal.Load<GameObject>());
        Start(icon.SetUnit(unit, contains));
        // The label holds NO. and a three-digit number in full-width digits.
        Assert.Equal(number, icon.numberLabel.text);

        // A contained unit opens its own guide, which differs between these two units; an
        // uncontained one leaves mypage open.
        EventDelegate.Execute(icon.UnitIcon.button.onClick);
        Host.Settle();

        Assert.Equal(guide, Scenes.sceneName);
        if (contains)
        {
            Assert.Equal(unit.name, Label(Scene, "TxtTitle30"));
            Assert.Equal(number, Label(Scene, "TxtNumber18"));
            // Exactly one character picture sits under DynCharacter.
            Assert.Single(Scene.Find("DynCharacter").Cast<Transform>());
        }
    }

    /// <summary>Opens the guide of the unit or gear, zooms, then comes back to the guide.</summary>
    private static void OpenZoomAndBack(string guide, object target, string zoom)
    {
        // The guide gets the unit or gear row as its scene argument and is stacked, so that back
        // from zoom returns to it.
        Scenes.changeScene(guide, true, target);
        Host.Settle();
        Host.Press("IbtnZoom");
        Assert.Equal(zoom, Scenes.sceneName);
        // Going back starts the guide again; the checks after this make sure the refill didn't
        // duplicate icons or pictures.
        Scenes.backScene();
        Host.Settle();
    }

    [Fact]
    public void TheUnitGuideFillsItsPagesAndZoomThenBackKeepsOneOfEachIconAndPicture()
    {
        var unit = MasterData.UnitUnit[1017];
        OpenZoomAndBack("guide011_2_1", unit, "unit004_3");

        var pages = Scene.Find("indicatorContainer").Cast<Transform>().ToArray();
        // Each indicator page has one active child whose name matches its own order, page1 to
        // page3.
        Assert.Equal(new[] { "page1", "page2", "page3" }, pages.Select(p => p.Cast<Transform>().Single(t => t.name.StartsWith("page") && t.gameObject.activeSelf).name));
        Assert.All(pages, p => Assert.Equal(unit.job.name + unit.description, Label(p, "TxtJobname") + Label(p, "TxtIntroduction")));
        Assert.Equal(unit.kind.ID.ToString(), SpriteOf("GearKindIcon"));
        Assert.Equal("5", SpriteOf("RarityStarsIcon"));
        Assert.Single(Scene.Find("DynCharacter").Cast<Transform>());
    }

    [Fact]
    public void TheGearGuideFillsItsPagesAndZoomThenBackKeepsOneKindIconEach()
    {
        var gear = MasterData.GearGear[112];
        OpenZoomAndBack("guide011_4_1", gear, "unit004_4_6");

        Assert.Equal(gear.name, Label(Scene, "TxtTitle30"));
        Assert.Equal("NO.１１２", Label(Scene, "TxtNumber18"));
        Assert.Equal("basic", Scene.Find("DynWeaponIll").GetComponent<UI2DSprite>().sprite2D.name);
        Assert.Equal("3", SpriteOf("RarityStarsIcon"));
        var pages = Scene.Find("indicatorContainer").Cast<Transform>().ToArray();
        Assert.Equal(2, pages.Length);
        // Both pages repeat the same kind name, range and attack text.
        Assert.All(pages, p => Assert.Equal(gear.kind.name + "１-２６", Label(p, "TxtWeapontype") + Label(p, "TxtRange") + Label(p, "TxtAttack")));
        // Each page keeps a single kind icon after the return from zoom.
        Assert.All(pages, p => Assert.Single(Children(p, "GearKindIcon(Clone)")));
        Assert.Equal(gear.kind.ID.ToString(), SpriteOf("GearKindIcon"));
    }
}
