// Stand-in for RimWorld of Magic: only the skill tracker hook the mod guards.
namespace TorannMagic
{
    public class TorannMagicMod {
        public static class Pawn_SkillTracker_Base_Patch {
            public static void Prefix(object __instance, object newPawn) {
                System.Console.WriteLine("[TorannMagic] skill tracker prefix ran");
            }
        }
    }
}
