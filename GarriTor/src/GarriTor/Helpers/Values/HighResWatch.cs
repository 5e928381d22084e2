/*
 * Measures an interval by storing a reading of the shared HighResTimer clock and subtracting it
 * later, so many watches can run without each owning a Stopwatch.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace GarriTor.Helpers.Values
{
    internal class HighResWatch
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private TimeSpan creationTime;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HighResWatch()
        {
            Reset();
        }

        /// <summary>
        /// If Reset ran when the shared clock read 2.5 s and it now reads 4.0 s, Elapsed is 1.5 s.
        /// </summary>
        public TimeSpan Elapsed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return HighResTimer.ElapsedTime - creationTime; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset()
        {
            // set creation time
            creationTime = HighResTimer.ElapsedTime;
        }
    }
}
