// Starts the game on the example host and reads the player's commands from standard input.
// Usage: dotnet run --project example [--platform Android|IPhonePlayer|WindowsEditor] [--prefs FILE] [--seed N]
using System;
using UnityEngine;

static class Program
{
    static int Main(string[] args)
    {
        var platform = RuntimePlatform.Android;
        string prefs = "playerprefs.txt";
        int seed = Environment.TickCount;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--platform" && Enum.TryParse(args[i + 1], out RuntimePlatform p)) platform = p;
            else if (args[i] == "--prefs") prefs = args[i + 1];
            else if (args[i] == "--seed" && int.TryParse(args[i + 1], out int s)) seed = s;
            else { Console.Error.WriteLine("usage: Example [--platform Android|IPhonePlayer|WindowsEditor] [--prefs FILE] [--seed N]"); return 2; }
        }
        var host = new GameHost(platform, prefs, seed);
        Engine.Print("ready: tap, hold, release, type, drag, wait, answer, show, quit");
        bool echo = Console.IsInputRedirected;
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (echo) Engine.Print("> " + line);
            if (!host.Execute(line)) break;
        }
        return 0;
    }
}
