/*
 * Holds shared numeric constants as public static fields, none readonly or const, so any code can
 * reassign them. Only Sentinel is computed: the static constructor, which runs after the field
 * initializers and before first use of the class, sets it from FlagTable.Flag58.
 */
namespace Codec
{
	internal sealed class IntegerBounds
	{
		public static short Threshold = 25;
		public static short MaxLevel = 100;
		public static short ShiftAmount = 12;
		public static short StepSize = 7;
		public static short BitMask = 48;
		public static short WindowSize = 32;
		public static short MinBits = 24;
		public static short RunLength = 5;
		/// <summary>
		/// Has no initializer, so it reads 0 until the static constructor sets it to 1 when Flag58
		/// is 1 and otherwise to 25, the same value as Threshold.
		/// </summary>
		public static short Sentinel;
		public static short TableSize = 512;
		public static short HeaderBits = 20;
		public static short Depth = 4;
		public static short Fanout = 32;
		public static short FirstCode = 1;
		public static short MaxCode = 192;
		public static short StepCount = 1;
		public static short Divisor = 2;
		public static short Window = 5;
		public static short ShortBias = 4;
		public static short ShortStep = 5;
		public static short ByteFlagA = 1;
		public static short ByteFlagB = 1;
		public static short ByteDepth = 4;
		public static short ByteMaxA = 8;
		public static short ByteMinA = -128;
		public static short ByteMaxB = 127;
		public static short ByteMaxC = 255;
		public static short ByteWindow = 5;
		public static short ShortMin = -32768;
		public static short ShortMax = 32767;
		public static ushort UShortMax = 65535;
		public static int IntMin = -2147483648;
		public static int IntMax = 2147483647;
		public static uint UIntMax = 4294967295u;
		/// <summary>
		/// LongMin, LongMax and ULongMax hold the 32-bit int and uint limits, while LongFloor,
		/// LongCeil and ULongCeil hold the 64-bit ones.
		/// </summary>
		public static long LongMin = -2147483648L;
		public static long LongMax = 2147483647L;
		public static ulong ULongMax = 4294967295uL;
		public static short SByteMin = -128;
		public static short SByteMax = 127;
		public static short ByteMax = 255;
		public static short ShortFloor = -32768;
		public static short ShortCeil = 32767;
		public static int UShortLimit = 65535;
		public static long LongLimit = -21474836473L;
		public static int IntLimit = 2147483647;
		public static uint UIntLimit = 4294967295u;
		public static long LongFloor = -9223372036854775808L;
		public static long LongCeil = 9223372036854775807L;
		public static ulong ULongCeil = 18446744073709551615uL;
		static IntegerBounds()
		{
			if (FlagTable.Flag58 == 1)
			{
				IntegerBounds.Sentinel = 1;
			}
			else
			{
				IntegerBounds.Sentinel = 25;
			}
		}
	}
}
