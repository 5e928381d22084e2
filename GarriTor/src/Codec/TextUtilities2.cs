using System;
using System.Globalization;

namespace Codec
{
	internal sealed class TextUtilities2
	{
		public delegate void BlockWriter(short[] values, int valuesOffset, byte[] input, int inputOffset, byte[] output, int outputOffset, int step);
		public delegate int ContextEvaluator(DecoderContext context);
		public delegate void BlockMixer(short[] values, int valuesOffset, byte[] first, int firstOffset, byte[] second, int secondOffset, byte[] output, int outputOffset, int step);
		public delegate int BlockComparer(short[] first, short[] second);
		public delegate void MacroblockProcessor(ChunkContext chunk, MacroblockInfo macroblock, int index);
		public delegate int IndexedContextEvaluator(DecoderContext context, int index);
		public TextUtilities2.BlockComparer Compare;
		public TextUtilities2.IndexedContextEvaluator EvaluateIndexed;
		public TextUtilities2.ContextEvaluator Evaluate;
		public TextUtilities2.MacroblockProcessor ProcessMacroblock;
		public TextUtilities2.BlockWriter WriteBlock;
		public TextUtilities2.BlockMixer MixBlocks;
		[System.Security.SecuritySafeCritical]
		internal static string JoinStrings<T0, T1, T2, T3>(T3 first, T1 second, T2 third, T0 fourth, int key1, int key2)
			where T0 : class
			where T1 : class
			where T2 : class
			where T3 : class
		{
			// Arguments are joined in the order first, second, third, fourth, whatever the type
			// parameter order. A null joins as empty.
			return string.Concat((string)(object)first, (string)(object)second, (string)(object)third, (string)(object)fourth);
		}
		[System.Security.SecuritySafeCritical]
		internal static int NextRandomValue<T0>(T0 random, short key1, char key2) where T0 : System.Random
		{
			// Returns a value from zero up to, but excluding, int.MaxValue.
			return random.Next();
		}
		[System.Security.SecuritySafeCritical]
		internal static string SubstringOf<T0>(T0 text, int start, int length, char key1, char key2) where T0 : class
		{
			// This throws ArgumentOutOfRangeException when start plus length runs past the end of
			// text.
			return ((string)(object)text).Substring(start, length);
		}
		[System.Security.SecuritySafeCritical]
		internal static double TimeSpanToDouble(ref TimeSpan value, char key1, char key2)
		{
			// The XOR of the two keys picks the unit: 105 gives seconds and 106 gives
			// milliseconds. Any other result returns a fixed value that does not depend on the
			// time span.
			switch ((key1 ^ key2) - 105)
			{
			case 0:
				return value.TotalSeconds;
			case 1:
				return value.TotalMilliseconds;
			default:
				return 0.01739729994721594;
			}
		}
		[System.Security.SecuritySafeCritical]
		internal static CultureInfo GetInvariantCulture(char key1, char key2)
		{
			return CultureInfo.InvariantCulture;
		}
	}
}
