// Stand-in for the one member of the loader's Harmony build that Lib.Harmony lacks,
// PatchAll(Type); it hands on to Lib.Harmony.
using System;

namespace HarmonyLib
{
    public static class HarmonyPatchAll
    {
        // Applies the Harmony-attributed methods of the given class; a class with no patch
        // attributes patches nothing.
        public static void PatchAll(this Harmony harmony, Type type)
        {
            harmony.CreateClassProcessor(type).Patch();
        }
    }
}
