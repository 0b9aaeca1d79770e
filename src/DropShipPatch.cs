using HarmonyLib;
using UnityEngine;

namespace LeathalCompanySoundMod.Patches;

/// <summary>
/// Runs before PlayAudio on every ElevatorAnimationEvents instance.
/// </summary>
[HarmonyPatch(typeof(ElevatorAnimationEvents))]
internal class DropShipPatch
{
    [HarmonyPrefix]
    [HarmonyPatch("PlayAudio")]
    private static void OverrideAudio(ElevatorAnimationEvents __instance)
    {
        
        // Points the instance at the plugin's shared AudioSource, so this playback already uses
        // it.
        __instance.audioToPlay = Lethalcompanymodbase.audiosource;
    }
}
