using System;
using System.Collections.Generic;
using System.Linq;
using HarmonyLib;
using UnityEngine;
using BepInEx.Logging;

namespace LeathalCompanySoundMod.Patches;

[HarmonyPatch(typeof(Landmine))]
internal class LandminePatch
{
    [HarmonyPatch("Start")]
    [HarmonyPostfix]
    private static void OverrideAudio(Landmine __instance)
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

            // Check if the index 3 exists in the list
            int index = 3;
            // Index 3 is stepedonmine when the four bundles before it each hold one clip.
            if (index >= 3 && index < SoundFX.Count)
            {
                // Only the press sound is replaced. It is set after Start, so it applies to every
                // mine placed.
                __instance.minePress = SoundFX[index];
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
