/*
 * Drives the extra-quest list screen, opened as scene "quest002_20", through its grid of stage
 * cards and its mission panel, and checks each against the player's extra stages read from
 * SMManager. Card presses go through the button's onClick delegates. Each press then settles the
 * host before any assertion reads scene or popup state. The limitation tests compare the fixed
 * decks shown on scene "quest002_8" with the "quest_limitation_extra" and "quest_limitation_story"
 * sections of player.json, which this class parses itself.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

public class QuestTests : GameTest
{
    /// <summary>
    /// Parsed once, from the test output directory, so the expected limitation decks come from the
    /// same file the server answers from.
    /// </summary>
    private static readonly JObject server = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "player.json")));

    /// <summary>
    /// Read from SMManager on every access rather than cached, so it reflects the current player
    /// state after scene changes.
    /// </summary>
    private static SM.PlayerExtraQuestS[] Stages
    {
        get { return SMManager.Get<SM.PlayerExtraQuestS[]>(); }
    }

    /// <summary>
    /// Unity's parameterless GetComponentsInChildren skips inactive objects, so only visible cards
    /// are returned, in hierarchy order.
    /// </summary>
    private static Quest00220Hscroll[] Cards()
    {
        return Scenes.sceneObject.transform.Find("grid").GetComponentsInChildren<Quest00220Hscroll>();
    }

    private static string Text(Transform parent, string label)
    {
        return parent.Find(label).GetComponent<UILabel>().text;
    }

    private static bool Shown(Transform parent, string child)
    {
        return parent.Find(child).gameObject.activeSelf;
    }

    private static bool PopupOpen(string name)
    {
        // Unity names instantiated prefabs with a "(Clone)" suffix, so this matches an open popup
        // by its prefab name.
        return Singleton<PopupManager>.GetInstance().GetComponentsInChildren<Transform>().Any(t => t.name == name + "(Clone)");
    }

    private static void PressCard(int stage)
    {
        // Runs the button's delegates directly instead of simulating input, and settles so any
        // popup or scene change is in place before the caller asserts.
        EventDelegate.Execute(Cards()[stage].transform.Find("StageButton").GetComponent<UIButton>().onClick);
        Host.Settle();
    }

    [Fact]
    public void TheExtraStagesShowACardPerStageOfThePlayerOneGridCellApartToneByDistance()
    {
        Host.Open("quest002_20");
        var cards = Cards();
        var cell = Scenes.sceneObject.transform.Find("grid").GetComponent<UIGrid>().cellWidth;

        Assert.Equal(Stages.Length, cards.Length);
        for (int i = 0; i < cards.Length; i++)
        {
            var card = cards[i].transform;
            var stage = Stages[i].quest_extra_s;
            Assert.Equal(stage.lost_ap.ToLargeNumberText(), Text(card, "apCost"));
            Assert.Equal(Stages[i].is_new, Shown(card, "newSprite"));
            Assert.Equal(Stages[i].is_clear, Shown(card, "clearSprite"));
            // The bonus mark is expected only when the stage has a reward and is not yet cleared;
            // a cleared stage hides it even with a reward.
            Assert.Equal(stage.has_reward != null && !Stages[i].is_clear, Shown(card, "StageBounas"));
            // Exactly one child of StageNumbersParent may be active, named with two digits: card 0
            // shows "Num01", card 9 shows "Num10".
            Assert.Equal(new[] { string.Format("Num{0:00}", i + 1) }, card.Find("StageNumbersParent").GetChildren().Where(x => x.gameObject.activeSelf).Select(x => x.name));
            // Cards are laid out one cell apart: with cellWidth 200 the third card (i = 2) sits at
            // x = 400.
            Assert.Equal(i * cell, card.localPosition.x);
            Assert.Equal(i == 0 ? Color.white : Color.gray, card.Find("apCost").GetComponent<UILabel>().color);
            // Only the first card is white and at full size; every later card is gray and scaled
            // to 0.9, compared to three decimals.
            Assert.Equal(i == 0 ? 1f : 0.9f, card.localScale.x, 3);
        }
    }

    [Fact]
    public void TheCentreStagesMissionsShowClearedOrNotWithTheirRewardIcons()
    {
        Host.Open("quest002_20");
        // Missions of the first stage in the list, which is the one at the centre of the grid.
        var missions = MasterData.QuestExtraMissionList.Where(x => x.quest_s.ID == Stages[0].quest_extra_s.ID).ToArray();
        var cleared = SMManager.Get<SM.PlayerMissionHistory[]>().Select(x => x.mission_id).ToArray();
        // Single fails unless exactly one active description panel exists; its name carries the
        // mission count, so three missions give "Description3".
        var panel = Scenes.sceneObject.GetComponentsInChildren<Quest00220MissionDescription>(false).Single();

        Assert.Equal("Description" + missions.Length, panel.name);
        // The player data clears the first two missions and not the third, so both cases are
        // checked below.
        Assert.Equal(new[] { true, true, false }, missions.Select(x => cleared.Contains(x.ID)));
        for (int i = 0; i < missions.Length; i++)
        {
            var row = panel.MissionList[i].transform;
            // The label shows full-width digits; each '０'..'９' is mapped back to ASCII ('３'
            // becomes '3') before comparing with the master name.
            Assert.Equal(missions[i].name, string.Concat(Text(row, "TxtDescription").Select(c => c >= '０' && c <= '９' ? (char)(c - '０' + '0') : c)));
            Assert.Equal(cleared.Contains(missions[i].ID), Shown(row, "SlcAttainment"));
            Assert.Equal(cleared.Contains(missions[i].ID) ? Color.gray : Color.white, row.Find("TxtDescription").GetComponent<UILabel>().color);
        }
        // Zeny, a supply and kiseki: their names and amounts.
        Assert.Equal(new[] { "ゼニー", "ポーション", "姫石" }, panel.MissionList.Select(x => Text(x.transform, "TxtGetName")));
        Assert.Equal("１０００", panel.MissionList[0].GetComponentsInChildren<UILabel>().Single(x => x.name == "amount").text);
        Assert.Equal("３", panel.MissionList[1].GetComponentsInChildren<UILabel>().Single(x => x.name == "quantity").text);
    }

    [Theory]
    [InlineData(0, 0, 0, 0, 0, null)]
    [InlineData(2, 0, 0, 0, 0, "popup_002_23__anim_popup01")]
    [InlineData(0, 0, 0, 5, 0, "popup_999_5_1__anim_popup01")]
    [InlineData(0, 0, 0, 0, 7, "popup_999_6_1__anim_popup01")]
    [InlineData(0, 9, 0, 0, 0, "popup_002_7__anim_popup01")]
    [InlineData(0, 9, 9, 0, 0, "popup_002_2_ap1__anim_popup01")]
    public void ACardPressChecksStorageAndApThenTheServersTimeBeforeTheStage(int stage, int ap, int apMax, int maxUnits, int maxItems, string popup)
    {
        // A zero argument keeps the player's value, so only the field a case sets is changed. The
        // first case changes nothing and must enter the stage; the others each expect a named
        // popup.
        Host.Open("quest002_20");
        var player = SMManager.Get<SM.Player>();
        player.ap = ap > 0 ? ap : player.ap;
        player.ap_max = apMax > 0 ? apMax : player.ap_max;
        player.max_units = maxUnits > 0 ? maxUnits : player.max_units;
        player.max_items = maxItems > 0 ? maxItems : player.max_items;

        PressCard(stage);

        if (popup != null)
        {
            Assert.True(PopupOpen(popup));
            Assert.Equal("quest002_20", Scenes.sceneName);
            return;
        }
        // With no popup the press leads to the stage menu, which must hold the very same stage
        // object, not a copy.
        Assert.Equal("quest002_8_2", Scenes.sceneName);
        Assert.Same(Stages[stage], Scenes.sceneObject.GetComponent<Quest00282Menu>().stage);
        // Back on the extra stages, the same cards are in place at once.
        Host.Press("IbtnBack");
        Assert.Equal("quest002_20", Scenes.sceneName);
        Assert.Equal(Stages.Length, Cards().Length);
        // Every card tweener has zero duration on return, so the cards are placed at once rather
        // than animating in.
        Assert.All(Cards().SelectMany(x => x.GetComponents<UITweener>()), x => Assert.Equal(0f, x.duration));
    }

    [Fact]
    public void NeedApJudgeComparesTheStagesApCost()
    {
        Host.Open("quest002_20");
        // AP one short of the stage's cost, the smallest shortfall that must still open the AP
        // popup.
        SMManager.Get<SM.Player>().ap = Stages[0].quest_extra_s.lost_ap - 1;

        Cards()[0].needAPjudge(Stages[0]);
        Host.Settle();

        Assert.True(PopupOpen("popup_002_7__anim_popup01"));
        Assert.Equal("quest002_20", Scenes.sceneName);
    }

    [Theory]
    [InlineData(false, "quest_limitation_extra")]
    [InlineData(true, "quest_limitation_story")]
    public void TheLimitedQuestKeepsTheFixedDecksTheServerGivesForAnExtraOrStoryQuest(bool story, string section)
    {
        // The story case enters scene "quest002_8" directly with argument 1, while the extra case
        // reaches it through the card and IbtnDecide, so that its title shows the stage name.
        if (story)
        {
            Scenes.changeScene("quest002_8", false, 1);
            Host.Settle();
        }
        else
        {
            Host.Open("quest002_20");
            PressCard(0);
            Host.Press("IbtnDecide");
            Assert.Equal(Stages[0].quest_extra_s.name, Text(Scenes.sceneObject.transform, "TxtTitle"));
        }

        // Reads the menu's Regulation member and then its Deck through the base class's Member
        // helper.
        var decks = (SM.PlayerDeck[])Member(Member(Scenes.sceneObject.GetComponent<Quest0028Menu>(), "Regulation"), "Deck");
        Assert.Equal("quest002_8", Scenes.sceneName);
        // The server ids are cast to nullable ints so each deck's sequence compares element by
        // element with player_unit_ids.
        Assert.Equal(server[section]["1"]["limitation_player_decks"].Select(x => x["player_unit_ids"].Select(id => (int?)id)), decks.Select(x => x.player_unit_ids));
    }
}
