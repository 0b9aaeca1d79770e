/*
 * Sets each HoarderBugAI's angry voice clip after Start from the shared SoundFX list;
 * HoarderBugAIChitterPatch, another postfix on the same Start, sets chitterSFX from SoundArray,
 * and the two write different fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HarmonyLib;
using UnityEngine;
using BepInEx.Logging;

namespace LeathalCompanySoundMod.Patches
{
    [HarmonyPatch(typeof(HoarderBugAI))]
    internal class MadHoarderBugAIPatch
    {
        [HarmonyPatch("Start")]
        [HarmonyPostfix]
        private static void OverrideAudio(HoarderBugAI __instance)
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

                // Check if the index 9 exists in the list
                int index = 9;
                // Only Count decides, as the lower bound always holds; with one clip per bundle,
                // index 9 is lootbugmad, the tenth bundle loaded, and a missing or extra clip
                // earlier shifts a different sound into this slot.
                if (index >= 9 && index < SoundFX.Count)
                {
                    __instance.angryVoiceSFX = SoundFX[index];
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
