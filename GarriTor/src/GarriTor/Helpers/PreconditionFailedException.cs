/*
 * An exception type with two constructors: one with no message, and one that passes a message to
 * the base Exception.
 */
using System;
using System.Runtime.CompilerServices;

namespace GarriTor.Helpers
{
    public class PreconditionFailedException : Exception
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PreconditionFailedException()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PreconditionFailedException(String message) : base(message)
        {
        }
    }
}
