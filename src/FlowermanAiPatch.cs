using HarmonyLib;
using UnityEngine;

namespace LeathalCompanySoundMod.Patches
{
    /// <summary>
    /// Patches FlowermanAI; only Start is targeted, so the swap happens once per spawned instance.
    /// </summary>
    [HarmonyPatch(typeof(FlowermanAI))]
    internal class FlowermanAIPatch
    {
        [HarmonyPatch("Start")]
        [HarmonyPostfix]
        private static void OverrideAudio(FlowermanAI __instance)
        {
            // Access the SoundFX list from Lethalcompanymodbase
            var soundList = Lethalcompanymodbase.SoundFX;

            // Check if soundList is null
            if (soundList != null)
            {
                // Log the size of the sound list
                Debug.Log($"SoundFX list count: {soundList.Count}");

                // Log each AudioClip name in the list
                for (int i = 0; i < soundList.Count; i++)
                {
                    // A null entry in the list would throw here before any clip is assigned.
                    Debug.Log($"Index {i}: {soundList[i].name}");
                }

                // Assign a sound clip by index
                // The index must be within bounds
                int indexToAssign = 2;
                // The lower check always holds for 2; the upper check needs at least three clips,
                // else only the error is logged and the original sound stays.
                if (indexToAssign >= 2 && indexToAssign < soundList.Count)
                {
                    __instance.crackNeckSFX = soundList[indexToAssign];
                }
                else
                {
                    Debug.LogError($"Index {indexToAssign} is out of range.");
                }
            }
            else
            {
                // Nothing is assigned, so the monster keeps its own neck-snap sound.
                Debug.LogError("SoundFX list is null.");
            }
        }
    }
}
