using System;
using System.Collections.Generic;
using System.Linq;
using HarmonyLib;
using UnityEngine;
using BepInEx.Logging;

namespace LeathalCompanySoundMod.Patches;

[HarmonyPatch(typeof(NutcrackerEnemyAI))]
internal class NutCrackerKickPatch
{
    [HarmonyPatch("Start")]
    [HarmonyPostfix]
private static void OverrideAudio(NutcrackerEnemyAI __instance)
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

        // Check if the index 11 exists in the list
        int index = 11;
        // Index 11 relies on one clip per bundle in the order loaded in Awake.
        if (index >= 11 && index < SoundFX.Count)
        {
            // Runs after Start, so it overrides the kick clip the game set up there.
            __instance.kickSFX = SoundFX[index];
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
