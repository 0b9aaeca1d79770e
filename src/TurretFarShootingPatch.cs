using System;
using System.Collections.Generic;
using System.Linq;
using HarmonyLib;
using UnityEngine;
using BepInEx.Logging;

namespace LeathalCompanySoundMod.Patches
{
    [HarmonyPatch(typeof(Turret))]
    internal class TurretFarShootingPatch
    {
        [HarmonyPatch("Start")]
        [HarmonyPostfix]
        private static void OverrideAudio(Turret __instance)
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

                // Check if the index 6 exists in the list
                int index = 6;
                // Index 6 is the seventh SoundFX entry, turretfarshooting when each bundle holds
                // one clip.
                if (index >= 6 && index < SoundFX.Count)
                {
                    // Overrides the far firing sound for every turret at spawn.
                    __instance.firingFarSFX = SoundFX[index];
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
