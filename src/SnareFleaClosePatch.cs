using System;
using System.Collections.Generic;
using System.Linq;
using HarmonyLib;
using UnityEngine;
using BepInEx.Logging;

namespace LeathalCompanySoundMod.Patches;

[HarmonyPatch(typeof(CentipedeAI))]
internal class SnareFleaClosePatch
{
    [HarmonyPatch("Start")]
    [HarmonyPostfix]
private static void OverrideAudio(CentipedeAI __instance)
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

        // Check if the index 10 exists in the list
        int index = 10;
        // Index 10 assumes snarefleaclose is the eleventh single-clip bundle loaded.
        if (index >= 10 && index < SoundFX.Count)
        {
            // Applied after Start, replacing the fall shriek for every centipede spawned.
            __instance.fallShriek = SoundFX[index];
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
