/*
 * Keeps a single process-wide logging switch that is off by default. Because it is static, a
 * change is seen by every reader in the process.
 */
using System.ComponentModel;

namespace GarriTor
{
    public static class LocalLoggingConfiguration
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static bool _enableLogging = false;
        public static bool EnableLogging { get { return _enableLogging; } set { _enableLogging = value; } }
    }

}
