using System;
using System.Collections;
using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// The game server's calls. Each gives a future whose request goes through WebQueue, so it waits
/// for the worker. A user error the server answers goes to the callback given, else to
/// DefaultUserErrorCallback, and the future's wait does not end: the callback decides what follows.
/// The server's URL is the setting GAME_SERVER_URL (an environment variable).
/// </summary>
public class WebAPI
{
    public static Response.PlayerBootRelease LastPlayerBoot { get; private set; }

    private static string url
    {
        get { return Environment.GetEnvironmentVariable("GAME_SERVER_URL") ?? "http://127.0.0.1:8080/"; }
    }

    /// <summary>The player's data, kept in SMManager.</summary>
    public static Future<Response.HomeHome> HomeHome(Action<Response.UserError> userErrorCallback = null)
    {
        return Request<Response.HomeHome>("home/home", userErrorCallback, home =>
        {
            SMManager.Change(home.player);
            SMManager.Change(home.player_units);
            SMManager.Change(home.player_items);
            SMManager.Change(home.player_decks);
            SMManager.Change(home.player_login_bonus);
            SMManager.Change(home.gacha_modules);
            SMManager.Change(home.player_extra_quest_s);
            SMManager.Change(home.player_mission_histories);
        });
    }

    /// <summary>The server's time.</summary>
    public static Future<Response.HomeNow> HomeNow(Action<Response.UserError> userErrorCallback = null)
    {
        return Request<Response.HomeNow>("home/now", userErrorCallback, null);
    }

    /// <summary>The fixed decks of an extra quest.</summary>
    public static Future<Response.QuestLimitationExtra> QuestLimitationExtra(int id, Action<Response.UserError> userErrorCallback = null)
    {
        return Request<Response.QuestLimitationExtra>("quest/limitation/extra?id=" + id, userErrorCallback, null);
    }

    /// <summary>The fixed decks of a story quest.</summary>
    public static Future<Response.QuestLimitationStory> QuestLimitationStory(int id, Action<Response.UserError> userErrorCallback = null)
    {
        return Request<Response.QuestLimitationStory>("quest/limitation/story?id=" + id, userErrorCallback, null);
    }

    public static void DefaultUserErrorCallback(Response.UserError e)
    {
        Debug.LogError("WebAPI: user error " + e.code + ": " + e.reason);
    }

    private static Future<T> Request<T>(string path, Action<Response.UserError> userErrorCallback, Action<T> store)
    {
        return new Future<T>(promise => RequestAsync(path, userErrorCallback ?? DefaultUserErrorCallback, store, promise));
    }

    private static IEnumerator RequestAsync<T>(string path, Action<Response.UserError> userErrorCallback, Action<T> store, Promise<T> promise)
    {
        WWW www = null;
        WebQueue.Add(url + path, answer => www = answer);
        while (www == null)
        {
            yield return null;
        }
        if (www.error == null)
        {
            var result = JsonConvert.DeserializeObject<T>(www.text);
            if (store != null)
            {
                store(result);
            }
            promise.Result = result;
            yield break;
        }
        var userError = JsonConvert.DeserializeObject<Response.UserError>(www.text);
        if (userError == null)
        {
            Debug.LogError("WebAPI: " + path + ": " + www.error);
        }
        else
        {
            userErrorCallback(userError);
        }
        while (true)
        {
            yield return null;
        }
    }

    /// <summary>The server's answers.</summary>
    public class Response
    {
        public class HomeHome
        {
            public SM.Player player;
            public SM.PlayerUnit[] player_units;
            public SM.PlayerItem[] player_items;
            public SM.PlayerDeck[] player_decks;
            /// <summary>The login bonus not yet shown, or null.</summary>
            public SM.PlayerLoginBonus player_login_bonus;
            public SM.GachaModule[] gacha_modules;
            public SM.PlayerExtraQuestS[] player_extra_quest_s;
            public SM.PlayerMissionHistory[] player_mission_histories;
        }

        public class HomeNow
        {
            /// <summary>Seconds since 1970-01-01 UTC.</summary>
            public int now;
        }

        public class QuestLimitationExtra
        {
            public SM.PlayerDeck[] limitation_player_decks;
        }

        public class QuestLimitationStory
        {
            public SM.PlayerDeck[] limitation_player_decks;
        }

        public class PlayerBootRelease
        {
        }

        public class UserError
        {
            public string code;
            public string reason;
        }
    }
}
