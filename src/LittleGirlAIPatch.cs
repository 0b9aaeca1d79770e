/*
 * Replaces each DressGirlAI's breathing clip after its Start runs, using the shared SoundFX list;
 * LittleGirlStarringPatch, a separate postfix on the same Start, sets appearStaringSFX from
 * SoundArray5.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HarmonyLib;
using UnityEngine;
using BepInEx.Logging;

namespace LeathalCompanySoundMod.Patches
{
    [HarmonyPatch(typeof(DressGirlAI))]
    internal class LittleGirlAIPatch
    {
        [HarmonyPatch("Start")]
        [HarmonyPostfix]
        private static void OverrideAudio(DressGirlAI __instance)
        {
            List<AudioClip> SoundFX = Lethalcompanymodbase.SoundFX;

            if (SoundFX != null)
            {
                // Log the entire SoundFX list
                Debug.Log($"SoundFX list count: {SoundFX.Count}");
                
                // Optionally, log out each AudioClip's name or any relevant details
                for (int j = 0; j < SoundFX.Count; j++)
                {
                    Debug.Log($"Index {j}: {SoundFX[j].name}");
                }

                // Check if the index 7 exists in the list
                int index = 7;
                // Only Count decides, as the lower bound always holds; with one clip per bundle,
                // index 7 is littlegirlclose, the eighth bundle loaded, so the list needs at least
                // eight clips.
                if (index >= 7 && index < SoundFX.Count)
                {
                    __instance.breathingSFX = SoundFX[index];
                }
                else
                {
                    Debug.LogError($"Index {index} is out of range.");
                }
            }
            else
            {
                Debug.LogError("SoundFX list is null.");
            }
        }
    }
}
