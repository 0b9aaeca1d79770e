using UnityEngine;
using HarmonyLib;

namespace LeathalCompanySoundMod.Patches;

[HarmonyPatch(typeof(HoarderBugAI))]
internal class HoarderBugAIChitterPatch
{
    [HarmonyPatch("Start")]
    [HarmonyPostfix]
    public static void HoarderBugAudioPatch(HoarderBugAI __instance)
    {
        // Exceptions are logged and swallowed so HoarderBugAI.Start still completes.
        try
        {
            // Check if the instance of HoarderBugAI is valid
            if (__instance != null)
            {
                // Log a message to verify that the patch is being applied
                Debug.Log("HoarderBugAIChitterPatch - Start method patched successfully.");

                // Ensure SoundArray is not null or empty
                if (Lethalcompanymodbase.SoundArray != null && Lethalcompanymodbase.SoundArray.Length > 0)
                {
                    Debug.Log($"Assigning SoundArray to __chitterSFX. SoundArray length: {Lethalcompanymodbase.SoundArray.Length}");
                    // Replaces the chitter set with the lootbugclose clips. MadHoarderBugAIPatch
                    // also patches the same Start method.
                    __instance.chitterSFX = Lethalcompanymodbase.SoundArray;
                }
                else
                {
                    Debug.LogWarning("SoundArray is null or empty. Check if the asset bundle was loaded successfully.");
                }
            }
            else
            {
                Debug.LogError("HoarderBugAI instance is null.");
            }
        }
        catch (System.Exception ex)
        {
            // Log any exceptions that occur
            Debug.LogError($"Error in HoarderBugAIChitterPatch: {ex}");
        }
    }
}
