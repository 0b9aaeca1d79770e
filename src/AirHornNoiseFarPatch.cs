using UnityEngine;
using HarmonyLib;

namespace LeathalCompanySoundMod.Patches;

[HarmonyPatch(typeof(NoisemakerProp))]
internal class AirHornNoiseFarPatch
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
                Debug.Log("AirHornNoiseFarPatch - Start method patched successfully.");

                // Ensure SoundArray2 is not null or empty
                if (Lethalcompanymodbase.SoundArray2 != null && Lethalcompanymodbase.SoundArray2.Length > 0)
                {
                    Debug.Log($"Assigning SoundArray2 to __noiseSFXFar. SoundArray2 length: {Lethalcompanymodbase.SoundArray2.Length}");
                    // Replaces the far-range noise set with the airhornfar clips.
                    __instance.noiseSFXFar = Lethalcompanymodbase.SoundArray2;
                }
                else
                {
                    Debug.LogWarning("SoundArray2 is null or empty. Check if the asset bundle was loaded successfully.");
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
            Debug.LogError($"Error in AirHornNoiseFarPatch: {ex}");
        }
    }
}
