/*
 * Swaps each JesterAI's popGoesTheWeaselTheme clip, after its Start, for an entry in the shared
 * SoundFX list filled in Awake; a null or too-short list logs an error and keeps the game's clip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HarmonyLib;
using UnityEngine;
using BepInEx.Logging;

namespace LeathalCompanySoundMod.Patches
{
    [HarmonyPatch(typeof(JesterAI))]
    internal class JesterAIPatch
    {
        [HarmonyPatch("Start")]
        [HarmonyPostfix]
        private static void OverrideAudio(JesterAI __instance)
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

                // Check if the index 1 exists in the list
                int index = 1;
                // The lower bound always holds, so only Count decides; index 1 is jackboxclose
                // when coilheadclose added exactly one clip, while a failed coilheadclose load
                // would move jackboxclose to 0 and brakendeath here.
                if (index >= 1 && index < SoundFX.Count)
                {
                    __instance.popGoesTheWeaselTheme = SoundFX[index];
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
