/*
 * Turns a callback into an IDisposable so it can end a using block. A null callback makes Dispose
 * do nothing; otherwise each Dispose call runs it again, with no guard against repeats.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Runtime.CompilerServices;
namespace GarriTor.Logging.LogProviders
{
    internal class DisposableAction : IDisposable
    {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly Action _onDispose;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DisposableAction(Action onDispose = null)
        {
            _onDispose = onDispose;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            if (_onDispose != null)
            {
                _onDispose();
            }
        }
    }
}
