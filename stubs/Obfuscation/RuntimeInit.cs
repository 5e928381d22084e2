// Stand-in for the obfuscator's runtime-init calls under their other spellings (RuntimeSupport.Loader.Initialize,
// ModuleSupport.Runtime.Initialize): both go to the no-op RuntimeSupport.ModuleInitializer.
namespace RuntimeSupport
{
    /// <summary>
    /// Other spelling of the module initializer call.
    /// </summary>
    internal static class Loader
    {
        internal static void Initialize()
        {
            ModuleInitializer.Initialize();
        }
    }
}

namespace ModuleSupport
{
    /// <summary>
    /// Other spelling of the module initializer call.
    /// </summary>
    internal static class Runtime
    {
        internal static void Initialize()
        {
            RuntimeSupport.ModuleInitializer.Initialize();
        }
    }
}
