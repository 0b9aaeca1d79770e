using UnityEngine;
using HarmonyLib;

namespace LeathalCompanySoundMod.Patches;

[HarmonyPatch(typeof(CrawlerAI))]
internal class ThumperMadPatch
{
    [HarmonyPatch("Start")]
    [HarmonyPostfix]
    public static void CrawlerAudioPatch(CrawlerAI __instance)
    {
        // Exceptions are logged and not rethrown, so Start of the crawler still completes.
        try
        {
            // Check if the instance of CrawlerAI is valid
            if (__instance != null)
            {
                // Log a message to verify that the patch is being applied
                Debug.Log("ThumperMadPatch - Start method patched successfully.");

                // Ensure SoundArray4 is not null or empty
                if (Lethalcompanymodbase.SoundArray4 != null && Lethalcompanymodbase.SoundArray4.Length > 0)
                {
                    Debug.Log($"Assigning SoundArray4 to __longRoarSFX. SoundArray4 length: {Lethalcompanymodbase.SoundArray4.Length}");
                    // Replaces the roar set with the thumperclose clips, shared by reference among
                    // all crawlers.
                    __instance.longRoarSFX = Lethalcompanymodbase.SoundArray4;
                }
                else
                {
                    Debug.LogWarning("SoundArray4 is null or empty. Check if the asset bundle was loaded successfully.");
                }
            }
            else
            {
                Debug.LogError("CrawlerAI instance is null.");
            }
        }
        catch (System.Exception ex)
        {
            // Log any exceptions that occur
            Debug.LogError($"Error in ThumperMadPatch: {ex}");
        }
    }
}
