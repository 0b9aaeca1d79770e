using UnityEngine;
using HarmonyLib;

namespace LeathalCompanySoundMod.Patches;

[HarmonyPatch(typeof(DressGirlAI))]
internal class LittleGirlStarringPatch
{
    [HarmonyPatch("Start")]
    [HarmonyPostfix]
    public static void LittleGirlPatch(DressGirlAI __instance)
    {
        // Any exception is caught and logged, so a failure here never escapes into
        // DressGirlAI.Start.
        try
        {
            // Check if the instance of DressGirlAI is valid
            if (__instance != null)
            {
                // Log a message to verify that the patch is being applied
                Debug.Log("LittleGirlStarringPatch - Start method patched successfully.");

                // Ensure SoundArray5 is not null or empty
                if (Lethalcompanymodbase.SoundArray5 != null && Lethalcompanymodbase.SoundArray5.Length > 0)
                {
                    Debug.Log($"Assigning SoundArray5 to __appearStaringSFX. SoundArray5 length: {Lethalcompanymodbase.SoundArray5.Length}");
                    // The whole array is shared by reference, so every DressGirlAI uses the same
                    // array.
                    __instance.appearStaringSFX = Lethalcompanymodbase.SoundArray5;
                }
                else
                {
                    Debug.LogWarning("SoundArray5 is null or empty. Check if the asset bundle was loaded successfully.");
                }
            }
            else
            {
                Debug.LogError("DressGirlAI instance is null.");
            }
        }
        catch (System.Exception ex)
        {
            // Log any exceptions that occur
            Debug.LogError($"Error in DressGirlAIPatch: {ex}");
        }
    }
}
