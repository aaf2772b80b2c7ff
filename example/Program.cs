// dotnet run --project example -- [scene [Table=id ...]] [button | text=... ...]   or   -- payment (PaymentExample)
// Starts the game, changes to the scene named (a scene name, or a debug screen's class name) with the
// master data rows named after it (UnitUnit=1001) as its arguments, shows the screen, then for each
// further argument presses that button or types that text and shows it again.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        if (args.Length > 0 && args[0] == "payment")
        {
            Engine.Reset();
            PaymentExample.Run();
            return;
        }
        Host.Start();
        int next = 1;
        var sceneArgs = new List<object>();
        for (object arg; next < args.Length && (arg = Host.SceneArgument(args[next])) != null; next++)
        {
            sceneArgs.Add(arg);
        }
        // The first screen of the start (the login bonus) is named to press its buttons: it stays.
        if (args.Length > 0 && (args[0] != Singleton<NGSceneManager>.GetInstance().sceneName || sceneArgs.Count > 0))
        {
            Host.Open(args[0], sceneArgs.ToArray());
        }
        Console.Write(Host.Screen());
        for (int i = next; i < args.Length; i++)
        {
            Console.WriteLine("> " + args[i]);
            Host.Press(args[i]);
            Console.Write(Host.Screen());
        }
    }
}
