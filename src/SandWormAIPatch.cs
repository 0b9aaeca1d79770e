/*
 * Swaps the sand worm's emerge sound for a clip from the shared SoundFX list in a Harmony postfix
 * that runs after each worm's Start, logging every clip name first and an error when the list is
 * null or too short.
 */
using HarmonyLib;
using LeathalCompanySoundMod.Patches;
using System.Collections.Generic;
using UnityEngine;

namespace LeathalCompanySoundMod.Patches
{
    [HarmonyPatch(typeof(SandWormAI))]
    class SandWormAIPatch
    {
        [HarmonyPatch("Start")]
        [HarmonyPostfix]
        static void OverrideAudio(SandWormAI __instance)
        {
            List<AudioClip> list = Lethalcompanymodbase.SoundFX;
            if (list != null)
            {
                Debug.Log($"SoundFX list count: {list.Count}");
                for (int i = 0; i < list.Count; i++)
                {
                    Debug.Log($"Index {i}: {list[i].name}");
                }
                int index = 4;
                // This needs five or more clips; with four, index 4 fails the Count check and the
                // game's own sound stays.
                if (index >= 4 && index < list.Count)
                {
                    __instance.emergeFromGroundSFX = list[index];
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
