// dotnet run --project example -- [scene] [button | text=... ...]   or   -- payment (PaymentExample)
// Starts the game, changes to the scene named (a scene name, or a debug screen's class name), shows
// the screen, then for each further argument presses that button or types that text and shows it
// again.
using System;

public static class Program
{
    public static void Main(string[] args)
    {
        Host.Start();
        if (args.Length > 0 && args[0] == "payment")
        {
            PaymentExample.Run();
            return;
        }
        if (args.Length > 0)
        {
            Host.Open(args[0]);
        }
        Console.Write(Host.Screen());
        for (int i = 1; i < args.Length; i++)
        {
            Console.WriteLine("> " + args[i]);
            Host.Press(args[i]);
            Console.Write(Host.Screen());
        }
    }
}
