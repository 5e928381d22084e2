using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using GarriTor.Helpers;

namespace GarriTor.Container.MP4
{
    /// <summary>
    /// Wrapper class to provide helper functions for the classes in this assembly
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// The base date is 01/01/1904
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly DateTime Base1904 = new DateTime(1904, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Gets the byte value for the given character
        /// </summary>
        /// <param name="c">Character to convert</param>
        /// <returns>Byte value of the character</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte ToByte(char c)
        {
            return (byte)c;
        }
        /// <summary>
        /// Creates a new type from 4 characters
        /// </summary>
        /// <param name="c1">1st character</param>
        /// <param name="c2">2nd character</param>
        /// <param name="c3">3rd character</param>
        /// <param name="c4">4th character</param>
        /// <returns>Four character code for the box type</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static uint CreateType(char c1, char c2, char c3, char c4)
        {
            return (uint)ToByte(c1) << 24 | (uint)ToByte(c2) << 16 | (uint)ToByte(c3) << 8 | (uint)(ToByte(c4));
        }
        /// <summary>
        /// Gets the ascii characters of the sent value in order starting from MSB to LSB
        /// </summary>
        /// <param name="value">Value to convert to ascii</param>
        /// <returns>ASCII characters of the given value</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static char[] CreateCharFromTypeValue(uint value)
        {
            return new char[]
            {
	            (char)((value >> 24) & 0xFF),
                (char)((value >> 16) & 0xFF),
                (char)((value >> 8) & 0xFF),
                (char)(value & 0xFF)
            };
        }
        /// <summary>
        /// Creates a string from the given value
        /// </summary>
        /// <param name="value">Value to convert</param>
        /// <returns>Converted value into a string</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string CreateStringFromTypeValue(uint value)
        {
            char[] chars = CreateCharFromTypeValue(value);
            return string.Format("{0}{1}{2}{3}", chars[0], chars[1], chars[2], chars[3]);
        }
        /// <summary>
        /// Determines whether or not the given bin is set on th ebyte
        /// </summary>
        /// <param name="val">Byte value</param>
        /// <param name="bitnum">Bin number</param>
        /// <returns>True is the bit is set in that position, false otherwise</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsBitSet(byte val, int bitnum)
        {
            int tval = 1 << bitnum;
            return (val & tval) == tval;
        }
        /// <summary>
        /// Determines whether or not the given bin is set on thr uint
        /// </summary>
        /// <param name="val">Value</param>
        /// <param name="bitnum">Bit number</param>
        /// <returns>True is the bit is set in that position, falsee otherwise</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsBitSet(uint val, int bitnum)
        {
            uint tval = 1u << bitnum;
            return (val & tval) == tval;
        }
        /// <summary>
        /// Determines whether or not the given value is present in the number sent
        /// </summary>
        /// <param name="val">Value to search</param>
        /// <param name="mask">Mask value to search</param>
        /// <returns>True if the val contains the mask bits</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsMaskPresent(uint val, int mask)
        {
            return (val & mask) == mask;
        }
        /// <summary>
        /// Sets a certain bit on the given reference
        /// </summary>
        /// <param name="val">Value to set the bit</param>
        /// <param name="bitnum">Position of the bit</param>
        /// <param name="variable">Status of the bit</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetBit(ref byte val, int bitnum, bool variable)
        {
            val = (byte)(val | (byte)((variable ? 1 : 0) << bitnum));
        }
        /// <summary>
        /// Sets a certain bit on the given reference
        /// </summary>
        /// <param name="val">Value to set the bit</param>
        /// <param name="bitnum">Position of the bit</param>
        /// <param name="variable">Status of the bit</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetBit(ref uint val, int bitnum, bool variable)
        {
            val = val | (uint)((variable ? 1 : 0) << bitnum);
        }
        /// <summary>
        /// Gets the UTF-8 byte count for the given string as byte value
        /// </summary>
        /// <param name="str">String value to get the UTF-8 length</param>
        /// <returns>UTF-8 string length</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetUtf8Length(string str)
        {
            if (str != null)
                return System.Text.Encoding.UTF8.GetBytes(str).Length;
            return 0;
        }

        /// <summary>
        /// Converts the given number of seconds since 1st January 1904 to a date time value
        /// </summary>
        /// <param name="seconds">Seconds since the reference value</param>
        /// <returns>DateTime value converted from the seconds since 1904</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime TimeSince1904(ulong seconds)
        {
            return Base1904.Add(seconds.SecondsToTimeSpanAccurate());
        }
        /// <summary>
        /// Gets the number of seconds since Jan 1st 1904 given a DateTime
        /// </summary>
        /// <param name="date">Date value to convert to numbers since 1st Jan 1904 UTC</param>
        /// <returns>Number of seconds since 1st Jan 1904 UTC</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ulong SecondsSince1904(DateTime date)
        {
            return (ulong)(date - Base1904).TotalSeconds;
        }

        /// <summary>
        /// Converts the given ticks to TimeSpan
        /// </summary>
        /// <param name="timelineTicks">Number of ticks to convert</param>
        /// <param name="scale">Number of ticks per second</param>
        /// <returns>TimeSpan value</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TimeSpan ConvertUnsignedInt64ToTimeSpan(ulong timelineTicks, uint scale)
        {
            return TimeSpan.FromTicks((long)((timelineTicks / scale) * (ulong)TimeSpan.TicksPerSecond + ((timelineTicks % scale) * (ulong)TimeSpan.TicksPerSecond) / scale));
        }
        /// <summary>
        /// Converts the given ticks to TimeSpan
        /// </summary>
        /// <param name="timelineTicks">Number of ticks to convert</param>
        /// <param name="scale">Number of ticks per second</param>
        /// <returns>TimeSpan value</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TimeSpan ConvertUnsignedInt32ToTimeSpan(uint timelineTicks, uint scale)
        {
            return ConvertUnsignedInt64ToTimeSpan(timelineTicks, scale);
        }
        /// <summary>
        /// Converts the given TimeSpan to ticks
        /// </summary>
        /// <param name="span">TimeSpan to get the value</param>
        /// <param name="scale">Number of ticks per second</param>
        /// <returns>Number of particular scale</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ulong ConverTimeSpanToUnsignedInt64(TimeSpan span, uint scale)
        {
            return (ulong)((span.TotalMilliseconds * scale) / 1000);
        }

        /// <summary>
        /// Creates an instance of T from the box given
        /// </summary>
        /// <typeparam name="T">Return Type</typeparam>
        /// <param name="paramBox">Box to get the data from</param>
        /// <returns>Instance of T from that box</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T CreateBoxInstance<T>(Box paramBox) where T : Box, new() 
        {
            return Activator.CreateInstance(typeof(T), paramBox) as T;
        }
        /// <summary>
        /// Creates an instance of box from the type and value given
        /// </summary>
        /// <param name="t">Type of the instance to create</param>
        /// <param name="paramBox">Value to create the instance from</param>
        /// <returns>Instance of TYPE (t)</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Box CreateBox(Type t, Box paramBox)
        {
            try
            {
                return Activator.CreateInstance(t, paramBox) as Box;
            }
            catch (Exception e)
            {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Creates an instance of box from the type and value given
        /// </summary>
        /// <param name="t">Type of the instance to create</param>
        /// <param name="paramDesc">Value to create the instance from</param>
        /// <returns>Instance of TYPE (t)</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BaseDescriptor CreateDescriptor(Type t, BaseDescriptor paramDesc)
        {
            return Activator.CreateInstance(t, paramDesc) as BaseDescriptor;
        }
    }
}
