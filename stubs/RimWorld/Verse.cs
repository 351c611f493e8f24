// Stand-in for RimWorld: the Verse members the mod uses, and the game's start.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Verse
{
    public class StaticConstructorOnStartup : Attribute {}

    public static class Log {
        public static void Message(string text) => Console.WriteLine(text);
        public static void Error(string text) => Console.Error.WriteLine(text);
    }

    public class RaceProperties { public bool Humanlike; }

    public class Pawn { public RaceProperties RaceProps; }

    public static class Start {
        // Loads every mod before starting any, then builds a humanlike and an animal pawn.
        static void Main(string[] paths) {
            foreach (var type in paths.Select(Assembly.LoadFrom).ToList().SelectMany(a => a.GetTypes()))
                if (type.IsDefined(typeof(StaticConstructorOnStartup), false))
                    RuntimeHelpers.RunClassConstructor(type.TypeHandle);
            var hook = Type.GetType("TorannMagic.TorannMagicMod+Pawn_SkillTracker_Base_Patch, TorannMagic");
            foreach (var humanlike in new[] { true, false })
                hook?.GetMethod("Prefix").Invoke(null, new object[] { null, new Pawn { RaceProps = new RaceProperties { Humanlike = humanlike } } });
        }
    }
}
