using System;
using System.Linq;
using System.Text;
using GarriTor.Sdp;
using GarriTor.MP4Toolkit;

namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// A utility class for MP4 operations
    /// </summary>
    public class Utility
    {
        /// <summary>
        /// The UTC date and time of midnight, January 1, 1904.
        /// </summary>
        internal static readonly DateTime Epoch1904 =
            new DateTime(1904, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        #region Utilities

        #region Type

        public static byte ToByte(char c)
        {
            // Keeps only the low eight bits of the char, so characters above 255 lose their upper
            // bits.
            return (byte)c;
        }

        /// <summary>
        /// Creates a type
        /// </summary>
        /// <param name="c1">First byte</param>
        /// <param name="c2">Second byte</param>
        /// <param name="c3">Third byte</param>
        /// <param name="c4">Fourth byte</param>
        /// <returns>Returns the type of object assembled from the parameters</returns>
        public static UInt32 CreateType(char c1, char c2, char c3, char c4)
        {
            // Packs four characters big-endian, first char in the top byte; for example
            // 'a','b','c','d' gives 0x61626364.
            return ((uint)ToByte(c1) << 24) | ((uint)ToByte(c2) << 16) |
                ((uint)ToByte(c3) << 8) | ToByte(c4);
        }

        /// <summary>
        /// Creates a character array from a 32-bit unsigned integer
        /// </summary>
        /// <param name="value">The 32-bit unsigned integer to map</param>
        /// <returns>A character array with the converted value</returns>
        public static char[] CreateCharFromTypeValue(UInt32 value)
        {
            // The inverse of CreateType: the top byte becomes the first character.
            char[] result = new char[4] { (char)((value >> 24) & 0xff), (char)((value >> 16) & 0xff),
            (char)((value >> 8) & 0xff), (char)((value) & 0xff) };

            return result;
        }

        /// <summary>
        /// Creates a string from a type value
        /// </summary>
        /// <param name="value">The type value to set</param>
        /// <returns>A string representation of the type</returns>
        public static string CreateStringFromTypeValue(UInt32 value)
        {
            char[] type = CreateCharFromTypeValue(value);
            return string.Format("{0}{1}{2}{3}", type[0], type[1], type[2], type[3]);
        }

        #endregion

        #region Bits

        /// <summary>
        /// Checks whether the bit is set, starting with 0 from LSB to MSB
        /// </summary>
        /// <param name="val">Value to check</param>
        /// <param name="bitnum">Bit number</param>
        /// <returns>Returns true if the bit is set, otherwise false</returns>
        public static bool IsBitSet(byte val, int bitnum)
        {
            // Only bits 0 to 7 can be set in a byte; a higher bitnum always gives false.
            int compare = 1 << bitnum;
            return ((val & compare) == compare);
        }

        /// <summary>
        /// Checks whether the bit is set, starting with 0 from LSB to MSB
        /// </summary>
        /// <param name="val">The value to check</param>
        /// <param name="bitnum">The bit number</param>
        /// <returns>Returns true if the bit is set, otherwise false</returns>
        public static bool IsBitSet(uint val, int bitnum)
        {
            // 1 << bitnum is an int shift, read as unsigned so bit 31 stays positive, and the shift
            // count wraps modulo 32.
            long compare = (uint)(1 << bitnum);
            return (((long)val & compare) == compare);
        }

        /// <summary>
        /// Checks whether specific bit mask is present
        /// </summary>
        /// <param name="val">The value to check</param>
        /// <param name="mask">The mask value to check</param>
        /// <returns>Returns true if the bit pattern is present, otherwise false</returns>
        public static bool IsMaskPresent(uint val, int mask)
        {
            // A mask of zero is always present.
            return (((long)val & mask) == mask);
        }

        /// <summary>
        /// Sets the bit to variable
        /// </summary>
        /// <param name="val">Value to set bit for</param>
        /// <param name="bitnum">The bit number to set</param>
        public static void SetBit(ref byte val, int bitnum, bool variable)
        {
            // Only sets the bit; passing false leaves the bit as it was and never clears it.
            val = (byte)(val | ((variable == true ? 1 : 0) << (bitnum & 0x1f)));
        }

        /// <summary>
        /// Sets the bit to variable
        /// </summary>
        /// <param name="val">Value to set bit for</param>
        /// <param name="bitnum">The bit to set</param>
        public static void SetBit(ref uint val, int bitnum, bool variable)
        {
            // Like the byte overload, false never clears a bit.
            val = (uint)(val | ((variable == true ? 1 : 0) << bitnum));
        }

        #endregion

        #region Strings

        /// <summary>
        /// Retrieve the length of a string encoded as UTF-8
        /// </summary>
        /// <returns>Returns zero if str is a null pointer, the number of UTF-8 bytes otherwise</returns>
        public static int GetUTF8Length(string str)
        {
            if (str != null)
                return Encoding.UTF8.GetBytes(str).Length;
            return 0;
        }

        #endregion

        #region Date and time

        /// <summary>
        /// Computes a DateTime object based on the number of
        /// seconds since midnight, January 1, 1904.
        /// </summary>
        public static DateTime TimeSince1904(ulong seconds)
        {
            var utc = Epoch1904;
            // Seconds are counted forward from the 1904 epoch as UTC, so the result carries UTC
            // kind.
            return utc.Add(TimeSpan.FromSeconds(seconds));
        }

        /// <summary>
        /// Computes the number of seconds since midnight, January 1, 1904
        /// </summary>
        public static ulong SecondsSince1904(DateTime date)
        {
            // Fractional seconds are truncated; dates before 1904 give a negative difference,
            // which this ulong conversion cannot represent.
            return (ulong)date.Subtract(
				Utility.Epoch1904).TotalSeconds;
        }

        /// <summary>
        /// Computes timespan object from unsigned long and scale
        /// </summary>
        public static TimeSpan TimeSpanFromUint64(ulong TimelineTicks, uint Scale)
        {
            // Converts to 100 ns ticks: ticks*10^7/Scale. For example 90000 ticks at scale 90000
            // gives 10^7, one second; the product overflows for very large values, and a Scale of
            // 0 throws.
            return TimeSpan.FromTicks((long)((TimelineTicks * 1000 * 10000) / Scale));
        }

        /// <summary>
        /// Computes timespan object from unsigned integer and scale
        /// </summary>
        public static TimeSpan TimeSpanFromUint(uint TimelineTicks, uint Scale)
        {
            return TimeSpanFromUint64(TimelineTicks, Scale);
        }

        /// <summary>
        /// Computes unsigned long object from timespan
        /// </summary>
        public static ulong Uint64FromTimeSpan(TimeSpan span, uint Scale)
        {
            // For example 1.5 s at scale 1000 gives 1500; fractions are truncated.
            return (ulong)((span.TotalMilliseconds * Scale) / 1000);
        }

        #endregion

        #region Box

        /// <summary>
        /// Creates a new instance of the Box class
        /// </summary>
        public static T CreateBoxInstance<T>(Box paramBox)
            where T : Box, new()
        {
            // Calls the constructor that takes a Box, not the parameterless one the constraint
            // demands.
            return Activator.CreateInstance(typeof(T), paramBox) as T;
        }

        /// <summary>
        /// Creates a new instance of the Box class
        /// </summary>
        public static Box CreateBox(Type t, Box paramBox)
        {
            try
            {
                // Reflection wraps constructor failures in TargetInvocationException; rethrowing
                // the inner exception shows the real cause but loses its original stack trace.
                return Activator.CreateInstance(t, paramBox) as Box;
            }
            catch (Exception ex)
            {
                throw ex.InnerException;
            }
        }

        #endregion

        #region Descriptor

        /// <summary>
        /// Creates a new instance of the BaseDescriptor class
        /// </summary>
        public static BaseDescriptor CreateDescriptor(Type t, BaseDescriptor paramDesc)
        {
            return Activator.CreateInstance(t, paramDesc) as BaseDescriptor;
        }

        #endregion

        #endregion
    }    
}
