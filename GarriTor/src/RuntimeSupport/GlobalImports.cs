/*
 * Declares an internal class whose static constructor, instance constructor and static Initialize
 * method have empty bodies and are marked NoInlining, plus a class holding two version string
 * constants.
 */
namespace RuntimeSupport
{
    using System.Runtime.CompilerServices;

    internal class ModuleInitializer
    {
        private static bool initialized;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModuleInitializer()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ModuleInitializer()
        {
        }
    }
}

internal class ProcessedByFody
{
    internal const string FodyVersion = "4.2.1.0";
    internal const string Costura = "3.3.3.0";
}
