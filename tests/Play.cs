using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The game keeps its state in statics and the engine is one per process: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Removes the prefs files of a test when it ends.</summary>
public abstract class PlayTests : IDisposable
{
    public void Dispose() => Play.DeletePrefs();
}

/// <summary>Launches the example host and plays as a player would.</summary>
static class Play
{
    static readonly List<string> prefsFiles = new List<string>();

    public static string NewPrefs()
    {
        string path = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N") + ".txt");
        prefsFiles.Add(path);
        return path;
    }

    public static void DeletePrefs()
    {
        foreach (var path in prefsFiles) File.Delete(path);
        prefsFiles.Clear();
    }

    public static GameHost Launch(RuntimePlatform platform = RuntimePlatform.Android, string prefs = null) =>
        new GameHost(platform, prefs ?? NewPrefs(), 7, TextWriter.Null);

    public static bool Printed(string text) => Engine.Lines.Any(l => l.Contains(text));
    public static int Count(string text) => Engine.Lines.Count(l => l.Contains(text));

    public static void Menu(this GameHost h)
    {
        Assert.True(h.Tap("BtnTitleStart"));
        h.Wait(0.5f);
    }

    /// <summary>Opens the menu, types the topic and taps Go.</summary>
    public static void Go(this GameHost h, string topic)
    {
        h.Menu();
        Assert.True(h.Type(topic));
        Assert.True(h.Tap("BtnMenuGo"));
    }

    /// <summary>Plays a round up to the result's buttons.</summary>
    public static void Round(this GameHost h, string topic)
    {
        h.Go(topic);
        h.WaitResult();
    }

    /// <summary>Waits for the result's buttons to be up and free to tap.</summary>
    public static void WaitResult(this GameHost h)
    {
        h.WaitFor(() => h.OnScreen(h.Find("BtnResultBack")), 90);
        h.Wait(0.5f);
    }

    public static void BackToTitle(this GameHost h)
    {
        Assert.True(h.Tap("BtnResultBack"));
        h.Wait(1.5f);
    }

    public static void WaitFor(this GameHost h, Func<bool> done, float seconds)
    {
        for (float t = 0; t < seconds && !done(); t += 0.05f) h.Wait(0.05f);
        Assert.True(done(), "timed out");
    }

    /// <summary>Help, settings and ranking in the secret order, then the voice button.</summary>
    public static void ShowDebug(this GameHost h)
    {
        foreach (char c in "123123132132132")
        {
            Assert.True(h.Tap(c == '1' ? "BtnTitleHelp" : c == '2' ? "BtnTitleSetting" : "BtnTitleRanking"));
            h.Wait(1);
            Assert.True(h.Tap("SubMenuBackBtn"));
            h.Wait(1);
        }
        Assert.True(h.Tap("TitleVoiceBtn"));
    }

    public static string Text(this GameHost h, string name) => h.Get<UnityEngine.UI.Text>(name).text;
    public static int FsmInt(this GameHost h, string fsm, string name) => h.Get<PlayMakerFSM>(fsm).FsmVariables.GetFsmInt(name).Value;

    public static void NoErrors() => Assert.Empty(Engine.Errors);
}
