/*
 * Swaps the ship intro speech for the first clip in the shared SoundFX list in a Harmony postfix
 * that runs after StartOfRound.Start, logging each clip name first and an error when the list is
 * null or empty.
 */
using HarmonyLib;
using LeathalCompanySoundMod.Patches;
using System.Collections.Generic;
using UnityEngine;

namespace LeathalCompanySoundMod.Patches
{
    [HarmonyPatch(typeof(StartOfRound))]
    class StartOfRoundPatch
    {
        [HarmonyPatch("Start")]
        [HarmonyPostfix]
        static void OverrideAudio(StartOfRound __instance)
        {
            List<AudioClip> list = Lethalcompanymodbase.SoundFX;
            if (list != null)
            {
                Debug.Log($"SoundFX list count: {list.Count}");
                for (int i = 0; i < list.Count; i++)
                {
                    Debug.Log($"Index {i}: {list[i].name}");
                }
                int index = 0;
                // An empty list fails index < Count, so the original speech is kept and only the
                // error is logged.
                if (index >= 0 && index < list.Count)
                {
                    __instance.shipIntroSpeechSFX = list[index];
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
