/*
 * Loads the mod's sound clips from asset bundles beside the plugin DLL and exposes them through
 * static fields that the Harmony patch classes read when the game's objects start or act. Awake
 * registers the patch classes first, then fills SoundFX by appending every clip of thirteen
 * bundles in a fixed order, so patches that pick clips by index depend on that order and on each
 * bundle's clip count. The SoundArray fields are each replaced whole by their own loader, and the
 * dropship bundle's first clip goes into the shared AudioSource. A bundle that fails to load is
 * logged and skipped, leaving its field as it was.
 */
using System.Collections.Generic;
using System.Linq;
using BepInEx;
using HarmonyLib;
using BepInEx.Logging;
using UnityEngine;

namespace LeathalCompanySoundMod
{
    /// <summary>
    /// BepInPlugin registers the class with BepInEx under the three constants below; BepInEx adds
    /// it as a component, and Unity then calls Awake.
    /// </summary>
    [BepInPlugin(modGUID, modName, modVersion)]
    public class Lethalcompanymodbase : BaseUnityPlugin
    {
        /// <summary>
        /// The GUID is reused as the Harmony id and as the name of the first log source.
        /// </summary>
        private const string modGUID = "Syleza.LeathalCompanySoundMod";
        private const string modName = "Leathal Company Sound Mod";
        private const string modVersion = "1.0.0.1";
        
        private readonly Harmony harmony = new Harmony(modGUID);
        
        /// <summary>
        /// Holds the first plugin instance; Awake reads Info.Location through it, so it has to be
        /// set before any bundle path is built.
        /// </summary>
        private static Lethalcompanymodbase Instance;
        /// <summary>
        /// Static logger used by the loaders; Awake first points it at a new source named by the
        /// GUID and later swaps it for the plugin's own Logger, so only the awake message goes to
        /// the first one.
        /// </summary>
        internal static ManualLogSource mls;

        /// <summary>
        /// Clips from the indexed bundles, appended in load order; patches read entries by fixed
        /// position, so inserting, removing or reordering a bundle load shifts every later index.
        /// </summary>
        internal static List<AudioClip> SoundFX;
        internal static AssetBundle bundle;
        
        /// <summary>
        /// Created in Awake; DropShipPatch assigns it to each ElevatorAnimationEvents before
        /// PlayAudio runs.
        /// </summary>
        internal static AudioSource audiosource;
        internal static AudioSource audiosource1;
        
        /// <summary>
        /// Each array holds the clips of one bundle and is replaced whole on a successful load;
        /// patches such as HoarderBugAIChitterPatch hand the array itself to a game field and skip
        /// it when it is empty.
        /// </summary>
        internal static AudioClip[] SoundArray;
        internal static AudioClip[] SoundArray1;
        internal static AudioClip[] SoundArray2;
        internal static AudioClip[] SoundArray3;
        internal static AudioClip[] SoundArray4;
        internal static AudioClip[] SoundArray5;
        internal static AudioClip[] SoundArray6;
        internal static AudioClip[] SoundArray7;

        void Awake()
        {
            // Only the first Awake sets Instance; a later instance would still build its paths
            // from the first one's location.
            if (Instance == null)
            {
                Instance = this;
            }

            mls = BepInEx.Logging.Logger.CreateLogSource(modGUID);

            mls.LogInfo($"The mod has awakened");

            // Each call applies the Harmony attributes of one class, so a patch class left out of
            // this list is not applied here; these calls run before the bundles load, but the
            // postfixes only read the static fields later, when the patched game methods run.
            harmony.PatchAll(typeof(Patches.DropShipPatch));
            harmony.PatchAll(typeof(Patches.JesterAIPatch));
            harmony.PatchAll(typeof(Patches.LandminePatch));
            harmony.PatchAll(typeof(Patches.FlowermanAIPatch));
            harmony.PatchAll(typeof(Lethalcompanymodbase));
            harmony.PatchAll(typeof(Patches.TurretDeathPatch));
            harmony.PatchAll(typeof(Patches.TurretFarShootingPatch));
            harmony.PatchAll(typeof(Patches.LittleGirlAIPatch));
            harmony.PatchAll(typeof(Patches.DogAIPatch));
            harmony.PatchAll(typeof(Patches.MadHoarderBugAIPatch));
            harmony.PatchAll(typeof(Patches.HoarderBugAIChitterPatch));
            harmony.PatchAll(typeof(Patches.AirHornNoiseClosePatch));
            harmony.PatchAll(typeof(Patches.AirHornNoiseFarPatch));
            harmony.PatchAll(typeof(Patches.ShovelHitPatch));
            harmony.PatchAll(typeof(Patches.SnareFleaClosePatch));
            harmony.PatchAll(typeof(Patches.StartOfRoundPatch));
            harmony.PatchAll(typeof(Patches.SandWormAIPatch));
            harmony.PatchAll(typeof(Patches.NutCrackerKickPatch));
            harmony.PatchAll(typeof(Patches.ThumperMadPatch));
            harmony.PatchAll(typeof(Patches.LittleGirlStarringPatch));

            // From here on log lines go to the plugin's own Logger rather than the source created
            // above.
            mls = Logger;

            // Bundles are appended in the order below. If each bundle holds one clip,
            // coilheadclose is index 0, jackboxclose is 1 and nutcrackerkick is 11.
            SoundFX = new List<AudioClip>(0);
            
            string AssetPath43 = Instance.Info.Location;
            // Info.Location is the plugin DLL path; TrimEnd removes trailing characters found
            // anywhere in the given string's character set, not that exact suffix, and since
            // neither slash is in the set, trimming stops at or before the last separator before
            // the bundle name is appended.
            AssetPath43 = AssetPath43.TrimEnd("LeathalCompanyTestMod.dll".ToCharArray());
            LoadAssetBundle(AssetPath43 + "coilheadclose");
            
            string AssetPath54 = Instance.Info.Location;
            AssetPath54 = AssetPath54.TrimEnd("LeathalCompanyTestMod.dll".ToCharArray());
            LoadAssetBundle(AssetPath54 + "jackboxclose");
            
            string AssetPath63 = Instance.Info.Location;
            AssetPath63 = AssetPath63.TrimEnd("LeathalCompanyTestMod.dll".ToCharArray());
            LoadAssetBundle(AssetPath63 + "brakendeath");
            
            string AssetPath64 = Instance.Info.Location;
            AssetPath64 = AssetPath64.TrimEnd("LeathalCompanyTestMod.dll".ToCharArray());
            LoadAssetBundle(AssetPath64 + "stepedonmine");
            
            string AssetPath66 = Instance.Info.Location;
            AssetPath66 = AssetPath66.TrimEnd("LeathalCompanyTestMod.dll".ToCharArray());
            LoadAssetBundle(AssetPath66 + "wormdeath");
            
            string AssetPath67 = Instance.Info.Location;
            AssetPath67 = AssetPath67.TrimEnd("LeathalCompanyTestMod.dll".ToCharArray());
            LoadAssetBundle(AssetPath67 + "turretdeath");
            
            string AssetPath68 = Instance.Info.Location;
            AssetPath68 = AssetPath68.TrimEnd("LeathalCompanyTestMod.dll".ToCharArray());
            LoadAssetBundle(AssetPath68 + "turretfarshooting");
            
            string AssetPath69 = Instance.Info.Location;
            AssetPath69 = AssetPath69.TrimEnd("LeathalCompanyTestMod.dll".ToCharArray());
            LoadAssetBundle(AssetPath69 + "littlegirlclose");
            
            string AssetPath70 = Instance.Info.Location;
            AssetPath70 = AssetPath70.TrimEnd("LeathalCompanyTestMod.dll".ToCharArray());
            LoadAssetBundle(AssetPath70 + "dogclose");
            
            string AssetPath71 = Instance.Info.Location;
            AssetPath71 = AssetPath71.TrimEnd("LeathalCompanyTestMod.dll".ToCharArray());
            LoadAssetBundle(AssetPath71 + "lootbugmad");
            
            string AssetPath72 = Instance.Info.Location;
            AssetPath72 = AssetPath72.TrimEnd("LeathalCompanyTestMod.dll".ToCharArray());
            LoadAssetBundle(AssetPath72 + "snarefleaclose");
            
            string AssetPath73 = Instance.Info.Location;
            AssetPath73 = AssetPath73.TrimEnd("LeathalCompanyTestMod.dll".ToCharArray());
            LoadAssetBundle(AssetPath73 + "nutcrackerkick");
            
            string AssetPath74 = Instance.Info.Location;
            AssetPath74 = AssetPath74.TrimEnd("LeathalCompanyTestMod.dll".ToCharArray());
            // With one clip per bundle, nutcrackerdance lands at index 12, after nutcrackerkick.
            LoadAssetBundle(AssetPath74 + "nutcrackerdance");

            // The shared source is added to this plugin's GameObject. It must exist before
            // LoadAssetBundleSource sets its clip.
            audiosource = gameObject.AddComponent<AudioSource>();

            // dropshipnear's first clip goes to the shared source instead of SoundFX, so it takes
            // no index in that list.
            string AssetPath82 = Instance.Info.Location;
            AssetPath82 = AssetPath82.TrimEnd("LeathalCompanyTestMod.dll".ToCharArray());
            LoadAssetBundleSource(AssetPath82 + "dropshipnear");

            //Array Start
            SoundArray = new AudioClip[0];

            string AssetPath5 = Instance.Info.Location;
            AssetPath5 = AssetPath5.TrimEnd("LeathalCompanyTestMod.dll".ToCharArray());

            // lootbugclose fills SoundArray, which HoarderBugAIChitterPatch gives to chitterSFX.
            LoadAssetBundleArray(AssetPath5 + "lootbugclose");

            // These empty arrays stay in place only if their bundle fails to load, so the patches
            // keep the game's clips. A successful load replaces them.
            SoundArray1 = new AudioClip[0];

            string AssetPath51 = Instance.Info.Location;
            AssetPath51 = AssetPath51.TrimEnd("LeathalCompanyTestMod.dll".ToCharArray());

            LoadAssetBundleArray1(AssetPath51 + "airhornclose");
            
            SoundArray2 = new AudioClip[0];

            string AssetPath52 = Instance.Info.Location;
            AssetPath52 = AssetPath52.TrimEnd("LeathalCompanyTestMod.dll".ToCharArray());

            LoadAssetBundleArray2(AssetPath52 + "airhornfar");
            
            SoundArray3 = new AudioClip[0];

            string AssetPath53 = Instance.Info.Location;
            AssetPath53 = AssetPath53.TrimEnd("LeathalCompanyTestMod.dll".ToCharArray());

            LoadAssetBundleArray3(AssetPath53 + "shovlehit");
            
            SoundArray4 = new AudioClip[0];

            string AssetPath55 = Instance.Info.Location;
            AssetPath55 = AssetPath55.TrimEnd("LeathalCompanyTestMod.dll".ToCharArray());

            LoadAssetBundleArray4(AssetPath55 + "thumperclose");
            
            SoundArray5 = new AudioClip[0];

            string AssetPath56 = Instance.Info.Location;
            AssetPath56 = AssetPath56.TrimEnd("LeathalCompanyTestMod.dll".ToCharArray());

            // Both calls write SoundArray5, and each success replaces the whole array, so after
            // both succeed only elmo's clips remain; dora's stay only if elmo fails to load.
            LoadAssetBundleArray5(AssetPath56 + "dora");
            LoadAssetBundleArray5(AssetPath56 + "elmo");
            
            SoundArray6 = new AudioClip[0];

            string AssetPath57 = Instance.Info.Location;
            AssetPath57 = AssetPath57.TrimEnd("LeathalCompanyTestMod.dll".ToCharArray());

            // The same replacement rule applies: night-time2 overwrites night-time1's clips when
            // it loads.
            LoadAssetBundleArray6(AssetPath57 + "night-time1");
            LoadAssetBundleArray6(AssetPath57 + "night-time2");
            
            SoundArray7 = new AudioClip[0];

            string AssetPath59 = Instance.Info.Location;
            AssetPath59 = AssetPath59.TrimEnd("LeathalCompanyTestMod.dll".ToCharArray());

            LoadAssetBundleArray7(AssetPath59 + "wormclose");

            //Array End    

        }

        //Asset Bundle
        private void LoadAssetBundle(string path)
        {
            // LoadFromFile returns null when the bundle cannot be loaded, for example a missing
            // file, so the else branch only logs and SoundFX keeps what earlier bundles added.
            AssetBundle assetBundle = AssetBundle.LoadFromFile(path);
            if (assetBundle != null)
            {
                mls.LogInfo($"Asset bundle '{path}' loaded successfully");
                // AddRange appends at the end, so a bundle holding two clips pushes every later
                // bundle's clips up by one; this loader leaves the bundle loaded.
                SoundFX.AddRange(assetBundle.LoadAllAssets<AudioClip>());
            }
            else
            {
                // After a failure every later bundle's clips sit one index lower; if brakendeath
                // fails, dogclose moves from 8 to 7 and DogAIPatch picks lootbugmad.
                mls.LogError($"Failed to load asset bundle '{path}'");
            }
        }

        /// <summary>
        /// Like LoadAssetBundle but replaces SoundArray instead of appending; LoadAssetBundleArray1
        /// to LoadAssetBundleArray7 follow the same pattern, each for its own field.
        /// </summary>
        private void LoadAssetBundleArray(string path)
        {
            AssetBundle assetBundle = AssetBundle.LoadFromFile(path);
            if (assetBundle != null)
            {
                mls.LogInfo($"Asset bundle '{path}' loaded successfully");
                // A bundle with no clips gives a zero-length array here, which the patches treat
                // like a failed load.
                SoundArray = assetBundle.LoadAllAssets<AudioClip>().ToArray();
            }
            else
            {
                mls.LogError($"Failed to load asset bundle '{path}'");
            }
        }

        private void LoadAssetBundleArray1(string path)
        {
            AssetBundle assetBundle = AssetBundle.LoadFromFile(path);
            if (assetBundle != null)
            {
                mls.LogInfo($"Asset bundle '{path}' loaded successfully");
                SoundArray1 = assetBundle.LoadAllAssets<AudioClip>().ToArray();
            }
            else
            {
                mls.LogError($"Failed to load asset bundle '{path}'");
            }
        }

        private void LoadAssetBundleArray2(string path)
        {
            AssetBundle assetBundle = AssetBundle.LoadFromFile(path);
            if (assetBundle != null)
            {
                mls.LogInfo($"Asset bundle '{path}' loaded successfully");
                SoundArray2 = assetBundle.LoadAllAssets<AudioClip>().ToArray();
            }
            else
            {
                mls.LogError($"Failed to load asset bundle '{path}'");
            }
        }
        
        private void LoadAssetBundleArray3(string path)
        {
            AssetBundle assetBundle = AssetBundle.LoadFromFile(path);
            if (assetBundle != null)
            {
                mls.LogInfo($"Asset bundle '{path}' loaded successfully");
                SoundArray3 = assetBundle.LoadAllAssets<AudioClip>().ToArray();
            }
            else
            {
                mls.LogError($"Failed to load asset bundle '{path}'");
            }
        }
        
        private void LoadAssetBundleArray4(string path)
        {
            AssetBundle assetBundle = AssetBundle.LoadFromFile(path);
            if (assetBundle != null)
            {
                mls.LogInfo($"Asset bundle '{path}' loaded successfully");
                SoundArray4 = assetBundle.LoadAllAssets<AudioClip>().ToArray();
            }
            else
            {
                mls.LogError($"Failed to load asset bundle '{path}'");
            }
        }
        
        private void LoadAssetBundleArray5(string path)
        {
            AssetBundle assetBundle = AssetBundle.LoadFromFile(path);
            if (assetBundle != null)
            {
                mls.LogInfo($"Asset bundle '{path}' loaded successfully");
                SoundArray5 = assetBundle.LoadAllAssets<AudioClip>().ToArray();
            }
            else
            {
                mls.LogError($"Failed to load asset bundle '{path}'");
            }
        }
        
        private void LoadAssetBundleArray6(string path)
        {
            AssetBundle assetBundle = AssetBundle.LoadFromFile(path);
            if (assetBundle != null)
            {
                mls.LogInfo($"Asset bundle '{path}' loaded successfully");
                SoundArray6 = assetBundle.LoadAllAssets<AudioClip>().ToArray();
            }
            else
            {
                mls.LogError($"Failed to load asset bundle '{path}'");
            }
        }

        private void LoadAssetBundleArray7(string path)
        {
            AssetBundle assetBundle = AssetBundle.LoadFromFile(path);
            if (assetBundle != null)
            {
                mls.LogInfo($"Asset bundle '{path}' loaded successfully");
                SoundArray7 = assetBundle.LoadAllAssets<AudioClip>().ToArray();
            }
            else
            {
                mls.LogError($"Failed to load asset bundle '{path}'");
            }
        }
        
        //AudioSource
        public void LoadAssetBundleSource(string path)
        {
            // Unlike the other loaders this one plays the clip rather than storing it, and it
            // needs audiosource set first or the clip assignment throws.
            AssetBundle assetBundle = AssetBundle.LoadFromFile(path);
            if (assetBundle != null)
            {
                mls.LogInfo($"Asset bundle '{path}' loaded successfully");
                AudioClip[] clips = assetBundle.LoadAllAssets<AudioClip>();
                if (clips.Length > 0)
                {
                    // Only the first clip is used, and any further clips in the bundle are
                    // ignored; Play starts it at once on the plugin's GameObject.
                    audiosource.clip = clips[0];
                    audiosource.Play();
                }
                else
                {
                    mls.LogError($"No audio clips found in asset bundle '{path}'");
                }
                // Unload(false) releases the bundle but keeps the assets already loaded, so the
                // clip assigned above stays valid.
                assetBundle.Unload(false);
            }
            else
            {
                mls.LogError($"Failed to load asset bundle '{path}'");
            }
        }
    }
}
