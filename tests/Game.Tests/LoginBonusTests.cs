/*
 * Drives the login bonus screen for bonus 1, opened at a given day, and reads back the reward
 * icons, the navigation text, the main item and the stamp on each slot. Pressing the next button
 * first stamps the past days and today, then shows the next reward, then leaves for mypage. A
 * timer stamps the same days by itself, one at a time, and a press made while stamps are still
 * pending completes them.
 */
using System.Linq;
using MasterDataTable;
using UnityEngine;
using Xunit;

public class LoginBonusTests : GameTest
{
    /// <summary>Login bonus 1's ten rewards as their icons show them: the picture, then the amount.</summary>
    private static readonly string[] Rewards =
    {
        "zeny １０００", "1 ３", "friend_point ２００", "102", "kiseki １", "2 ２", "zeny ３０００", "medal １", "112", "1013",
    };

    private static Startup000142Menu Open(int days)
    {
        // The scene argument is the player's bonus state: bonus 1 and the number of days logged in
        // so far.
        Scenes.changeScene("startup000_14_2", false, new SM.PlayerLoginBonus { loginbonus = 1, login_days = days });
        Host.Settle();
        return Scenes.sceneObject.GetComponent<Startup000142Menu>();
    }

    private static LoginbonusReward Reward(int number)
    {
        return MasterData.LoginbonusRewardList.Single(x => x.loginbonus == 1 && x.number == number);
    }

    /// <summary>What an icon shows: its picture's name and its labels' texts.</summary>
    private static string Shown(Transform icon)
    {
        // The first child sprite that has a picture names the reward; the false argument limits
        // the labels to active ones, so hidden amount labels drop out.
        var picture = icon.GetComponentsInChildren<UI2DSprite>().First(s => s.sprite2D != null).sprite2D.name;
        var labels = icon.gameObject.GetComponentsInChildren<UILabel>(false).Select(l => l.text);
        return string.Join(" ", new[] { picture }.Concat(labels));
    }

    /// <summary>The stamp on each of this page's slots: "Finished", "Today" or "".</summary>
    private static string[] Stamps(Startup000142Menu menu)
    {
        // A slot's stamp is the name of its child that starts with slc_Stamp_, with that prefix
        // and (Clone) removed; a slot with no such child gives "".
        return menu.listIcons.Select(slot => string.Concat(slot.transform.Cast<Transform>()
            .Where(t => t.name.StartsWith("slc_Stamp_")).Select(t => t.name.Replace("slc_Stamp_", "").Replace("(Clone)", "")))).ToArray();
    }

    private static string Navi(Startup000142Menu menu)
    {
        return menu.transform.Find("TxtNavi").GetComponent<UILabel>().text;
    }

    private static string MainItem(Startup000142Menu menu)
    {
        // The main item's icon is the first child under mainItemBaseObj.
        return Shown(menu.transform.Find("mainItemBaseObj").GetChild(0));
    }

    [Fact]
    public void ShowsTheDayAndTheRewardsThenEachPressStampsShowsTheNextRewardAndLeavesForMypage()
    {
        var menu = Open(3);

        Assert.Equal(Rewards, menu.listIcons.Select(slot => Shown(slot.transform.GetChild(0))));
        Assert.Equal(Reward(3).reward_message, Navi(menu));
        Assert.Equal(Rewards[2], MainItem(menu));
        // Nothing is stamped when the screen opens.
        Assert.All(Stamps(menu), s => Assert.Equal("", s));

        // The first press stamps days 1 to 3 at once: the earlier days as Finished and day 3 as
        // Today.
        Host.Press("onNextButton");
        Assert.Equal(new[] { "Finished", "Finished", "Today", "", "", "", "", "", "", "" }, Stamps(menu));

        // The second press switches to the next reward's message and day 4's icon.
        Host.Press("onNextButton");
        Assert.Equal(Reward(3).next_reward_message, Navi(menu));
        Assert.Equal(Rewards[3], MainItem(menu));

        Host.Press("onNextButton");
        Assert.Equal("mypage", Scenes.sceneName);
    }

    [Fact]
    public void TheTimerStampsThePastDaysThenTodayAndAPressThenShowsTheNextReward()
    {
        var menu = Open(3);
        // Left to run, the screen stamps the same days without a press, so the first press goes
        // straight to the next reward.
        Engine.Run(90);

        Assert.Equal(new[] { "Finished", "Finished", "Today", "", "", "", "", "", "", "" }, Stamps(menu));
        Host.Press("onNextButton");
        Assert.Equal(Reward(3).next_reward_message, Navi(menu));
    }

    [Fact]
    public void APressWhileTheTimerHasOnePastDayLeftStampsItToo()
    {
        var menu = Open(3);
        // Stops while one past day is still waiting for its stamp.
        Engine.RunUntil(() => menu.stampList.Count == 1);

        // The press must finish the pending stamp as well as Today, which leaves the same stamps
        // as a full timer run.
        Host.Press("onNextButton");

        Assert.Equal(new[] { "Finished", "Finished", "Today", "", "", "", "", "", "", "" }, Stamps(menu));
    }

    [Fact]
    public void OnTheTenthDayTheNextRewardIsTheFirstOfTheNextTenDays()
    {
        var menu = Open(10);
        Assert.Equal(Rewards[9], MainItem(menu));

        Host.Press("onNextButton");
        // Day 10 gives nine Finished stamps and then Today.
        Assert.Equal(Enumerable.Repeat("Finished", 9).Concat(new[] { "Today" }), Stamps(menu));
        Host.Press("onNextButton");

        Assert.Equal(Reward(10).next_reward_message, Navi(menu));
        // After day 10 the next reward wraps to day 1's, and every slot is emptied for the next
        // ten days.
        Assert.Equal(Rewards[0], MainItem(menu));
        Assert.All(menu.listIcons, slot => Assert.Equal(0, slot.transform.childCount));
    }
}
