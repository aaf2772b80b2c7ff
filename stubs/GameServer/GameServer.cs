// Stand-in for the game server: an HttpListener on 127.0.0.1 that answers the game's WebAPI calls
// from its player-data file, player.json. Each call is a GET of /<section>/<call> (?id=N) answered
// by the file's "<section>_<call>" entry (by id when one is given); home/now answers the server's
// time. What the file lacks is a user error (404 with the error's code and reason). Not the real server.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

public static class GameServer
{
    /// <summary>
    /// Starts answering on a free port of 127.0.0.1 from the player data given, else from
    /// player.json, and returns the server's URL.
    /// </summary>
    public static string Start(JObject data = null)
    {
        data = data ?? JObject.Parse(File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(GameServer).Assembly.Location), "player.json")));
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        var url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
        free.Stop();
        var listener = new HttpListener();
        listener.Prefixes.Add(url);
        listener.Start();
        new Thread(() =>
        {
            while (true)
            {
                Answer(listener.GetContext(), data);
            }
        }) { IsBackground = true }.Start();
        return url;
    }

    private static void Answer(HttpListenerContext context, JObject data)
    {
        var call = context.Request.Url.AbsolutePath.Trim('/').Replace('/', '_');
        var id = context.Request.QueryString["id"];
        var answer = call == "home_now" ? new JObject { { "now", DateTimeOffset.UtcNow.ToUnixTimeSeconds() } } : data[call];
        if (answer != null && id != null)
        {
            answer = answer[id];
        }
        if (answer == null)
        {
            context.Response.StatusCode = 404;
            answer = new JObject { { "code", "not_found" }, { "reason", "no " + call + (id == null ? "" : " " + id) } };
        }
        var body = Encoding.UTF8.GetBytes(answer.ToString());
        context.Response.ContentType = "application/json; charset=utf-8";
        context.Response.OutputStream.Write(body, 0, body.Length);
        context.Response.Close();
    }
}
