/*
 * Tests the sound mod through the stubs. Each test first runs the plug-in's Awake by adding it to
 * a new GameObject, with some bundle files first renamed away from beside the test assembly when a
 * case needs them missing. It then calls the patched game methods on fresh components and checks
 * their audio fields, the mod's statics, or the captured console text. Load renames the files and
 * restores them afterwards. Logged redirects the console, and Load runs Awake inside it, so the
 * returned log holds the load messages.
 */
using System;
using System.IO;
using System.Linq;
using LeathalCompanySoundMod;
using UnityEngine;
using Xunit;

// Harmony patches and the mod's statics are process-wide: the tests all sit in this one class,
// which xunit runs one test at a time.
public class ModTests
{
    /// <summary>
    /// Stands for the game's own sound. It is put in a field before a patched method runs, so that
    /// Assert.Same can show the patch left this very instance in place.
    /// </summary>
    private static readonly AudioClip GameClip = new AudioClip { name = "game" };

    // Does the loader's part, with the named bundles moved away from beside the DLL: adds the
    // plug-in to a new GameObject, so that Awake runs. Returns what was logged.
    private static string Load(params string[] missing)
    {
        // The folder of the test assembly, where the bundle files sit beside the plug-in DLL. The
        // expected messages in MissingBundleIsLoggedAndTheRestStillLoad join this path straight to
        // the bundle name with no separator added.
        string folder = AppContext.BaseDirectory;
        foreach (string bundle in missing)
        {
            // Renaming to name + ".away" keeps the file but hides it from a load by its plain
            // name. File.Move throws if the bundle is absent or the ".away" name is taken, and
            // this happens before the try is reached.
            File.Move(Path.Combine(folder, bundle), Path.Combine(folder, bundle + ".away"));
        }
        try
        {
            return Logged(() => new GameObject().AddComponent<Lethalcompanymodbase>());
        }
        finally
        {
            // Runs even when Awake throws, so each later test again finds every bundle under its
            // own name.
            foreach (string bundle in missing)
            {
                File.Move(Path.Combine(folder, bundle + ".away"), Path.Combine(folder, bundle));
            }
        }
    }

    private static string Logged(Action action)
    {
        // The BepInEx log source and the Debug stubs both write through Console.WriteLine, so
        // swapping Console.Out for a StringWriter captures both in one string.
        TextWriter console = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        try
        {
            action();
        }
        finally
        {
            // Restored in finally so that a throwing action does not leave later output
            // redirected. The exception still propagates, and nothing is returned in that case.
            Console.SetOut(console);
        }
        return log.ToString();
    }

    private static string[] Names(AudioClip[] clips)
    {
        // The ?. turns a null entry into a null name instead of throwing, so a failed Assert.Equal
        // shows where the gap is.
        return clips.Select(clip => clip?.name).ToArray();
    }

    [Fact]
    public void EachPatchPutsItsBundlesClipInItsField()
    {
        Load();

        var elevator = new ElevatorAnimationEvents { audioToPlay = new AudioSource { clip = GameClip } };
        elevator.PlayAudio();
        // The game clip set just above must be gone. isPlaying being true shows that the stub's
        // Play, and so the patched PlayAudio itself, still ran.
        Assert.Equal("dropshipnear", elevator.audioToPlay.clip.name);
        Assert.True(elevator.audioToPlay.isPlaying);

        var jester = new JesterAI();
        jester.Start();
        Assert.Equal("jackboxclose", jester.popGoesTheWeaselTheme.name);
        var landmine = new Landmine();
        landmine.Start();
        Assert.Equal("stepedonmine", landmine.minePress.name);
        var flowerman = new FlowermanAI();
        flowerman.Start();
        Assert.Equal("brakendeath", flowerman.crackNeckSFX.name);
        var turret = new Turret();
        turret.Start();
        Assert.Equal("turretdeath", turret.firingSFX.name);
        Assert.Equal("turretfarshooting", turret.firingFarSFX.name);
        var girl = new DressGirlAI();
        girl.Start();
        Assert.Equal("littlegirlclose", girl.breathingSFX.name);
        var dog = new MouthDogAI();
        dog.Start();
        Assert.Equal("dogclose", dog.screamSFX.name);
        var hoarderBug = new HoarderBugAI();
        hoarderBug.Start();
        Assert.Equal("lootbugmad", hoarderBug.angryVoiceSFX.name);
        Assert.Equal(new[] { "lootbugclose" }, Names(hoarderBug.chitterSFX));
        var noisemaker = new NoisemakerProp();
        noisemaker.Start();
        Assert.Equal(new[] { "airhornclose" }, Names(noisemaker.noiseSFX));
        Assert.Equal(new[] { "airhornfar" }, Names(noisemaker.noiseSFXFar));
        var shovel = new Shovel();
        shovel.HitShovel();
        Assert.Equal(new[] { "shovlehit" }, Names(shovel.hitSFX));
        var centipede = new CentipedeAI();
        centipede.Start();
        Assert.Equal("snarefleaclose", centipede.fallShriek.name);
        var startOfRound = new StartOfRound();
        startOfRound.Start();
        Assert.Equal("coilheadclose", startOfRound.shipIntroSpeechSFX.name);
        var sandWorm = new SandWormAI();
        sandWorm.Start();
        Assert.Equal("wormdeath", sandWorm.emergeFromGroundSFX.name);
        var nutcracker = new NutcrackerEnemyAI();
        nutcracker.Start();
        Assert.Equal("nutcrackerkick", nutcracker.kickSFX.name);
        var crawler = new CrawlerAI();
        crawler.Start();
        Assert.Equal(new[] { "thumperclose" }, Names(crawler.longRoarSFX));
        // elmo, loaded after dora, replaces it.
        Assert.Equal(new[] { "elmo" }, Names(girl.appearStaringSFX));
    }

    [Fact]
    public void SoundFXHoldsTheSingleClipBundlesInTheOrderAwakeLoadsThem()
    {
        Load();

        // Thirteen names, in the order Awake loads them. A patch reads its clip by position in
        // this list: CentipedeAI gets index 10 (snarefleaclose) and NutcrackerEnemyAI gets index
        // 11 (nutcrackerkick).
        Assert.Equal(new[]
        {
            "coilheadclose", "jackboxclose", "brakendeath", "stepedonmine", "wormdeath", "turretdeath",
            "turretfarshooting", "littlegirlclose", "dogclose", "lootbugmad", "snarefleaclose",
            "nutcrackerkick", "nutcrackerdance"
        }, Names(Lethalcompanymodbase.SoundFX.ToArray()));
    }

    [Fact]
    public void MissingBundleIsLoggedAndTheRestStillLoad()
    {
        // brakendeath is one of the 13 single-clip bundles, so SoundFX drops to 12. elmo is not
        // among them, so it does not change that count.
        string log = Load("brakendeath", "elmo");

        Assert.Contains($"Failed to load asset bundle '{AppContext.BaseDirectory}brakendeath'", log);
        Assert.Contains($"Failed to load asset bundle '{AppContext.BaseDirectory}elmo'", log);
        Assert.Equal(12, Lethalcompanymodbase.SoundFX.Count);
        // These checks show that bundles loaded after the failed ones are still read.
        Assert.Equal("dropshipnear", Lethalcompanymodbase.audiosource.clip.name);
        Assert.Equal(new[] { "shovlehit" }, Names(Lethalcompanymodbase.SoundArray3));
        // The staring sounds keep dora when elmo, loaded after it, is missing.
        Assert.Equal(new[] { "dora" }, Names(Lethalcompanymodbase.SoundArray5));
    }

    [Fact]
    public void TooShortSoundFXLeavesTheGamesClip()
    {
        // Removing three of the 13 leaves 10 entries, indices 0 to 9. The centipede's index 10 and
        // the nutcracker's index 11 then both fall outside the list, which the asserted log lines
        // report.
        Load("snarefleaclose", "nutcrackerkick", "nutcrackerdance");
        var centipede = new CentipedeAI { fallShriek = GameClip };
        var nutcracker = new NutcrackerEnemyAI { kickSFX = GameClip };

        string log = Logged(() => { centipede.Start(); nutcracker.Start(); });

        Assert.Same(GameClip, centipede.fallShriek);
        Assert.Same(GameClip, nutcracker.kickSFX);
        Assert.Contains("Index 10 is out of range.", log);
        Assert.Contains("Index 11 is out of range.", log);
    }

    [Fact]
    public void EmptySoundArrayLeavesTheGamesClips()
    {
        // With these two bundles gone, the log is expected to name SoundArray and SoundArray1 as
        // empty, and the two patches must keep the arrays set below.
        Load("lootbugclose", "airhornclose");
        var hoarderBug = new HoarderBugAI { chitterSFX = new[] { GameClip } };
        var noisemaker = new NoisemakerProp { noiseSFX = new[] { GameClip } };

        string log = Logged(() => { hoarderBug.Start(); noisemaker.Start(); });

        // Assert.Equal compares arrays element by element, and the stub AudioClip has no Equals of
        // its own. So this passes only if the very same GameClip instance is still the single
        // entry.
        Assert.Equal(new[] { GameClip }, hoarderBug.chitterSFX);
        Assert.Equal(new[] { GameClip }, noisemaker.noiseSFX);
        Assert.Contains("SoundArray is null or empty. Check if the asset bundle was loaded successfully.", log);
        Assert.Contains("SoundArray1 is null or empty. Check if the asset bundle was loaded successfully.", log);
    }
}
