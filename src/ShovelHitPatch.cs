using UnityEngine;
using HarmonyLib;

namespace LeathalCompanySoundMod.Patches;

[HarmonyPatch(typeof(Shovel))]
internal class ShovelHitPatch
{
    [HarmonyPatch("HitShovel")]
    [HarmonyPostfix]
    public static void ShovelhitPatch(Shovel __instance)
    {
        // Runs after every HitShovel call, so the assignment repeats on each hit.
        try
        {
            // Check if the instance of Shovel is valid
            if (__instance != null)
            {
                // Log a message to verify that the patch is being applied
                Debug.Log("ShovelHitPatch - Start method patched successfully.");

                // Ensure SoundArray3 is not null or empty
                if (Lethalcompanymodbase.SoundArray3 != null && Lethalcompanymodbase.SoundArray3.Length > 0)
                {
                    Debug.Log($"Assigning SoundArray3 to __hitSFX. SoundArray3 length: {Lethalcompanymodbase.SoundArray3.Length}");
                    // Later HitShovel calls play from the shovelhit clips, since the array is
                    // shared by reference.
                    __instance.hitSFX = Lethalcompanymodbase.SoundArray3;
                }
                else
                {
                    Debug.LogWarning("SoundArray3 is null or empty. Check if the asset bundle was loaded successfully.");
                }
            }
            else
            {
                Debug.LogError("Shovel instance is null.");
            }
        }
        catch (System.Exception ex)
        {
            // Log any exceptions that occur
            Debug.LogError($"Error in ShovelHitPatch: {ex}");
        }
    }
}
