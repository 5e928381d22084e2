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
