/*
 * Replaces each MouthDogAI's scream clip after its Start runs, taking it from the shared SoundFX
 * list filled in Awake; a null or too-short list logs an error and keeps the game's clip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HarmonyLib;
using UnityEngine;
using BepInEx.Logging;

namespace LeathalCompanySoundMod.Patches
{
    [HarmonyPatch(typeof(MouthDogAI))]
    internal class DogAIPatch
    {
        [HarmonyPatch("Start")]
        [HarmonyPostfix]
        private static void OverrideAudio(MouthDogAI __instance)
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

                // Check if the index 8 exists in the list
                int index = 8;
                // Only Count decides here, as the lower bound always holds; with one clip per
                // bundle, index 8 is dogclose, the ninth bundle loaded, and one failed earlier
                // bundle would put lootbugmad there instead.
                if (index >= 8 && index < SoundFX.Count)
                {
                    __instance.screamSFX = SoundFX[index];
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
