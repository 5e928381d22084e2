/*
 * Holds one NTP timestamp: a 32-bit count of whole seconds since the 1900 epoch plus a 32-bit
 * binary fraction. It keeps three derived forms in step with it: fractional seconds, a DateTime
 * and the middle 32 bits. Both constructors and both Update overloads funnel into Update(uint,
 * uint), which recomputes every derived field at once. The setters are private, so the forms
 * cannot drift apart from outside. The DateTime overload first converts wall time into the two
 * words.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace GarriTor.Rtp
{
    public class NtpSyncTime
    {
        /// <summary>
        /// Whole seconds since the 1900 epoch; the high word of the NTP timestamp.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private uint msw;

        /// <summary>
        /// Fraction of a second as a 32-bit binary fraction; Update divides it by 4294967295 to get
        /// seconds.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private uint lsw;

        /// <summary>
        /// Low 16 bits of msw followed by high 16 bits of lsw, the compact form that receiver
        /// reports copy into their LSR field.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint asMiddle32;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private double asSeconds;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime asDateTime;

        public uint Msw
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return msw;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                msw = value;
            }
        }

        public uint Lsw
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lsw;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                lsw = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NtpSyncTime(uint high, uint low)
        {
            Update(high, low);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NtpSyncTime(DateTime dt)
        {
            Update(dt);
        }

        public uint AsMiddle32
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return asMiddle32;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                asMiddle32 = value;
            }
        }

        public double AsSeconds
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return asSeconds;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                asSeconds = value;
            }
        }

        public DateTime AsDateTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return asDateTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                asDateTime = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Update(uint high, uint low)
        {
            Msw = high;
            Lsw = low;
            // Example: high = 10 and low = 2147483648 give a fraction of about 0.5, so AsSeconds
            // is about 10.5 and AsDateTime is 10.5 s after the epoch.
            double seconds = Msw;
            double fraction = (Lsw / 4.294967295e+9);
            DateTime date = new DateTime(1900, 01, 01);
            date = date.AddSeconds(seconds + fraction);
            AsDateTime = date;
            AsSeconds = seconds + fraction;
            // Example: Msw 0x00012345 and Lsw 0x6789ABCD give (0x2345 << 16) | 0x6789 =
            // 0x23456789.
            AsMiddle32 = ((Msw & 0xFFFFu) << 16) | ((Lsw >> 16) & 0xFFFFu);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Update(DateTime dt)
        {
            // Splits the span since the epoch into whole seconds, truncated by the uint cast, and
            // the rest scaled to 32 bits; a span of 1.25 s yields seconds 1 and fraction
            // 1073741823.
            TimeSpan span = dt - new DateTime(1900, 01, 01);
            var seconds = (uint)span.TotalSeconds;
            var fraction = (uint)((span.TotalSeconds - seconds)*4.294967295e+9);
            Update(seconds, fraction);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Prints only the DateTime form, using a format string returned by the lookup call.
            return AsDateTime.ToString(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(36312));
        }
    }
}
