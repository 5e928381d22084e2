using System;
using System.Runtime.CompilerServices;

namespace GarriTor.Helpers
{
    /// <summary>
    /// Checks a condition the caller relies on and throws PreconditionFailedException when it does not hold.
    /// </summary>
    public static class Precondition
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Evaluate(bool condition)
        {
            if (!condition)
                throw new PreconditionFailedException("Precondition failed.");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Evaluate(bool condition, string message)
        {
            if (!condition)
                throw new PreconditionFailedException(message);
        }

        /// <summary>
        /// The message is only built when the condition fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Evaluate(bool condition, Func<string> message)
        {
            if (!condition)
                throw new PreconditionFailedException(message());
        }

        /// <summary>
        /// Throws the given exception type instead, for example ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Evaluate<TException>(bool condition) where TException : Exception, new()
        {
            if (!condition)
                throw new TException();
        }
    }
}
