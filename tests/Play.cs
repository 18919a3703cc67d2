using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine, GameManager and TsAdsManager keep their state for the whole run, as in the game.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the game through the host example, as a player of example/noodles.txt would.
static class Play
{
    /// <summary>
    /// Read once when the class first loads, from beside the test assembly. A missing file makes
    /// every test fail.
    /// </summary>
    static readonly string[] noodles = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "noodles.txt"));

    // Runs the host's commands; returns what the game, the stand-ins and the host wrote.
    public static string Run(params string[] lines)
    {
        var output = new StringWriter();
        var console = Console.Out;
        // Host output goes to the console, so it is captured here and restored even if Host.Run
        // throws.
        Console.SetOut(output);
        try { Host.Run(lines); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    // Lays the scene as noodles.txt does, after scene2, whose ads manager starts the ads for the run.
    public static string Lay(string scene)
    {
        // Reset, so scene2's manager starts the ads again for this run.
        TsAdsManager.FirstTimeFlag = false;
        // scene2 is always laid first, since its ads manager starts the ads that later scenes use.
        var lines = new List<string>(Part("scene2: laid")) { "wait 0.1" };
        if (scene != "scene2")
        {
            lines.Add("load " + scene);
            lines.AddRange(Part(scene + ": laid"));
        }
        return Run(lines.ToArray());
    }

    // Starts an ads manager of its own, with the given settings, for the rest of the run.
    public static string Ads(string settings) =>
        Run("load ads", "put ads 0 0 TsAdsManager PSBannerID=banner PSInterstitialID=interstitial GooglePackage=com.example.noodles " + settings, "wait 0.1");

    /// <summary>
    /// Returns the lines after "# heading" up to the next "#" line. An unknown heading gives no
    /// lines, not an error.
    /// </summary>
    static IEnumerable<string> Part(string heading) =>
        noodles.SkipWhile(line => !line.StartsWith("# " + heading)).Skip(1).TakeWhile(line => !line.StartsWith("#"));

    // What the game and the stand-ins wrote, without the host's own lines.
    public static string[] Lines(string output) =>
        output.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .Where(line => !line.StartsWith(">") && !line.StartsWith("level")).ToArray();

    public static GameObject Find(string name) => GameObject.Find(name);

    public static tk2dSprite Sprite(string name) => GameObject.Find(name).GetComponent<tk2dSprite>();

    public static void At(float x, float y, string name)
    {
        var position = GameObject.Find(name).transform.position;
        // Checks to 2 decimal places, so tween end points need not be exact.
        Assert.Equal(x, position.x, 2);
        Assert.Equal(y, position.y, 2);
    }
}
