/*
 * Hooks another mod's skill-tracker prefix at startup so a guard runs ahead of it and can skip it.
 * The static constructor finds the target by type and method name and patches it, doing nothing if
 * either is absent and logging any exception. The guard lets the target run unless its second
 * argument is a pawn that isn't humanlike.
 */
using HarmonyLib;
using Verse;

namespace RWoM_SkillTracker_Patch 
{
    [StaticConstructorOnStartup]
    public static class HarmonyPatches {
        static HarmonyPatches() {
            var harmony = new HarmonyLib.Harmony("rwom.skilltracker.compat");

            try {
                var tmType = AccessTools.TypeByName("TorannMagic.TorannMagicMod+Pawn_SkillTracker_Base_Patch");
                // Returning here writes no log, so an absent target is silent.
                if (tmType == null) return;

                var prefix = AccessTools.Method(tmType, "Prefix");
                if (prefix == null) return;

                var guardMethod = AccessTools.Method(typeof(TorannMagic_Prefix_Guard), nameof(TorannMagic_Prefix_Guard.BeforeTorannPrefix));
                
                // Priority.First runs this guard ahead of prefixes at Harmony's default priority.
                harmony.Patch(prefix, prefix: new HarmonyMethod(guardMethod) { priority = Priority.First });
                Log.Message("[RWoM_SkillTracker_Patch] Successfully patched TorannMagic's skillTracker prefix");
            }
            catch (System.Exception ex) {
                Log.Error($"[RWoM_SkillTracker_Patch] Error applying patch: {ex}");
            }
        }
    }

    public static class TorannMagic_Prefix_Guard 
    {
        /// <summary>
        /// Harmony fills __args with the target prefix's arguments, and a false return skips that
        /// prefix's body.
        /// </summary>
        public static bool BeforeTorannPrefix(object[] __args) {
            // Return true to run original method, false to skip
            if (__args == null || __args.Length < 2) return true;

            if (!(__args[1] is Pawn p)) return true;
            // An animal pawn at index 1 gives false, while a short array or a non-Pawn argument
            // gives true.
            if (!p.RaceProps.Humanlike) return false; // Skip non-humans

            return true; // Humans OK
        }
    }
}
