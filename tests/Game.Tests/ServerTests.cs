/*
 * Runs the game against the player data served from player.json, checking startup, the login-bonus
 * route from a mypage screen and WebAPI failure and timing behaviour. Requests are futures whose
 * Wait coroutine must be started and the engine run until a result arrives. The home section of
 * the file is the expected answer for the player, units, items and extra stages.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

public class ServerTests : GameTest
{
    /// <summary>The server stand-in's player-data file, and the home answer in it.</summary>
    private static readonly JObject file = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "player.json")));
    /// <summary>
    /// The "home_home" section, the server's answer to the home request, used as the expected
    /// player state.
    /// </summary>
    private static readonly JToken home = file["home_home"];

    /// <summary>
    /// The class constraint lets null stand for "no answer yet". After the run limit of 30 the
    /// result may still be null, and that is returned as it stands.
    /// </summary>
    private static T Wait<T>(Future<T> future) where T : class
    {
        Scenes.StartCoroutine(future.Wait());
        Engine.RunUntil(() => future.Result != null, 30);
        return future.Result;
    }

    [Theory]
    [InlineData(true, "startup000_14_2")]
    [InlineData(false, "mypage")]
    public void TheStartFillsThePlayerDataFromTheServerAndShowsThePendingLoginBonusOnceElseMypage(bool pending, string scene)
    {
        if (!pending)
        {
            // The same player with no login bonus pending, on a server of its own.
            var data = (JObject)file.DeepClone();
            // Parent of the value is its JProperty, so the whole "player_login_bonus" key is
            // removed from the cloned data.
            data["home_home"]["player_login_bonus"].Parent.Remove();
            var url = Environment.GetEnvironmentVariable("GAME_SERVER_URL");
            Environment.SetEnvironmentVariable("GAME_SERVER_URL", GameServer.Start(data));
            try
            {
                Host.Start();
            }
            finally
            {
                // Restored in finally so later tests reach the usual server even if Start throws.
                Environment.SetEnvironmentVariable("GAME_SERVER_URL", url);
            }
        }
        Assert.Equal(scene, Scenes.sceneName);
        // The login bonus does not remain in SMManager in either case.
        Assert.Null(SMManager.Get<SM.PlayerLoginBonus>());
        Assert.Equal((int)home["player"]["ap"], SMManager.Get<SM.Player>().ap);
        var units = SMManager.Get<SM.PlayerUnit[]>();
        Assert.Equal(home["player_units"].Select(x => (int)x["_unit"]), units.Select(x => x.unit.ID));
        // Every id the file names is in the master data.
        Assert.All(units.SelectMany(x => x.skills), x => Assert.NotNull(x.skill.name));
        Assert.All(SMManager.Get<SM.PlayerItem[]>().Where(x => x.entity_type == MasterDataTable.CommonRewardType.gear), x => Assert.NotNull(x.gear.name));
        Assert.All(SMManager.Get<SM.PlayerExtraQuestS[]>(), x => Assert.NotNull(x.quest_extra_s.name));
        // The draw rates page a deck's units ten a page by rarity: deck 1 has more than ten of one.
        var deck = SMManager.Get<SM.GachaModule[]>()[0].decks[0];
        Assert.True(deck.entities.Where(x => x.reward_type_id == 1).Count(x => MasterData.UnitUnit[x.reward_id].rarity.index == 2) > 10);
    }

    [Theory]
    [InlineData(true, "startup000_14_2")]
    [InlineData(false, "mypage")]
    public void Mypage00181BackGoesToThePendingLoginBonusElseToMypage(bool pending, string scene)
    {
        if (pending)
        {
            // A home answer brings the server's pending login bonus back into SMManager.
            Assert.Equal((int)home["player_login_bonus"]["login_days"], Wait(WebAPI.HomeHome()).player_login_bonus.login_days);
        }
        Host.Open("mypage001_8_1");
        Host.Press("IbtnBack");

        Assert.Equal(scene, Scenes.sceneName);
        // After the back press the bonus is gone from SMManager, whichever route was taken.
        Assert.Null(SMManager.Get<SM.PlayerLoginBonus>());
    }

    [Fact]
    public void AUserErrorOfTheServerGoesToTheCallbackGivenElseToTheDefaultAndTheWaitDoesNotEnd()
    {
        WebAPI.Response.UserError error = null;
        // A stage id the server does not know; the callback captures the user error.
        var decks = WebAPI.QuestLimitationExtra(99, e => error = e);
        Scenes.StartCoroutine(decks.Wait());
        Engine.Run(30);

        Assert.Equal("no quest_limitation_extra 99", error.reason);
        // The wait never ends, so Result stays null after 30 engine runs.
        Assert.Null(decks.Result);
        // With no callback the default handler logs the error, and Wait returns null once its
        // limit runs out.
        Assert.Null(Wait(WebAPI.QuestLimitationStory(99, null)));
        Assert.Contains("Error: WebAPI: user error not_found: no quest_limitation_story 99", Debug.Logs);
    }

    [Fact]
    public void ARequestWaitsForTheWorkerAndHomeNowAnswersTheServersTime()
    {
        // Resetting the engine leaves no worker, so the request below stays unanswered for 30
        // runs.
        Engine.Reset();
        var runner = SceneLoader.Build("runner", typeof(CommonRoot)).GetComponent<CommonRoot>();
        var now = WebAPI.HomeNow(null);
        runner.StartCoroutine(now.Wait());
        Engine.Run(30);
        Assert.Null(now.Result);

        // The server time must fall between Unix seconds taken before the worker starts and after
        // it answers.
        var before = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        runner.StartCoroutine(WebQueue.RunWorker());
        Engine.Run(2);
        Assert.InRange(now.Result.now, before, DateTimeOffset.UtcNow.ToUnixTimeSeconds());
    }
}
