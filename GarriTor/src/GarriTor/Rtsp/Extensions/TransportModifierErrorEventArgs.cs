/*
 * Abstract EventArgs base with a protected empty constructor, so only derived types can be
 * created.
 */
using System;
using System.Runtime.CompilerServices;

namespace GarriTor.Rtsp.Extensions
{
    public abstract class TransportModifierErrorEventArgs : EventArgs
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected TransportModifierErrorEventArgs()
        {
            ;
        }
    }
}
