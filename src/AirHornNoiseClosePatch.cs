using UnityEngine;
using HarmonyLib;

namespace LeathalCompanySoundMod.Patches;

[HarmonyPatch(typeof(NoisemakerProp))]
internal class AirHornNoiseClosePatch
{
    [HarmonyPatch("Start")]
    [HarmonyPostfix]
    public static void AirHornNoisePatch(NoisemakerProp __instance)
    {
        // Exceptions are logged and swallowed so the noisemaker still starts.
        try
        {
            // Check if the instance of NoisemakerProp is valid
            if (__instance != null)
            {
                // Log a message to verify that the patch is being applied
                Debug.Log("AirHornNoiseClosePatch - Start method patched successfully.");

                // Ensure SoundArray1 is not null or empty
                if (Lethalcompanymodbase.SoundArray1 != null && Lethalcompanymodbase.SoundArray1.Length > 0)
                {
                    Debug.Log($"Assigning SoundArray1 to __noiseSFX. SoundArray1 length: {Lethalcompanymodbase.SoundArray1.Length}");
                    // This patch and AirHornNoiseFarPatch both run after NoisemakerProp.Start,
                    // each writing a separate field.
                    __instance.noiseSFX = Lethalcompanymodbase.SoundArray1;
                }
                else
                {
                    Debug.LogWarning("SoundArray1 is null or empty. Check if the asset bundle was loaded successfully.");
                }
            }
            else
            {
                Debug.LogError("NoisemakerProp instance is null.");
            }
        }
        catch (System.Exception ex)
        {
            // Log any exceptions that occur
            Debug.LogError($"Error in AirHornNoiseClosePatch: {ex}");
        }
    }
}
