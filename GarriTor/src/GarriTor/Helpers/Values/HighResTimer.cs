/*
 * Holds one process-wide Stopwatch that the static constructor starts, so every reading is the
 * time since this class was first used. The three properties read that same clock in different
 * units.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace GarriTor.Helpers.Values
{
    internal static class HighResTimer
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private static readonly Stopwatch StopWatch = new Stopwatch();

        [MethodImpl(MethodImplOptions.NoInlining)]
        static HighResTimer()
        {
            StopWatch.Start();
        }

        public static TimeSpan ElapsedTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StopWatch.Elapsed; }
        }

        /// <summary>
        /// These are Stopwatch ticks, whose length depends on Stopwatch.Frequency, so they differ
        /// from ElapsedTime.Ticks and the two should not be mixed.
        /// </summary>
        public static Int64 ElapsedTicks
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StopWatch.ElapsedTicks; }
        }

        public static Int64 ElapsedMilliSeconds
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StopWatch.ElapsedMilliseconds; }
        }
    }
}
