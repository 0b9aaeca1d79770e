using HarmonyLib;
using UnityEngine;

namespace LeathalCompanySoundMod.Patches;

/// <summary>
/// Runs after PlayAudio on every ElevatorAnimationEvents instance.
/// </summary>
[HarmonyPatch(typeof(ElevatorAnimationEvents))]
internal class DropShipPatch
{
    [HarmonyPostfix]
    [HarmonyPatch("PlayAudio")]
    private static void OverrideAudio(ElevatorAnimationEvents __instance)
    {
        
        // Points the instance at the plugin's shared AudioSource. This takes effect on the next
        // playback.
        __instance.audioToPlay = Lethalcompanymodbase.audiosource;
    }
}
