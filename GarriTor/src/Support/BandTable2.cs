/*
 * Holds three ints plus low and high floats; the copy constructor copies the source's array, so
 * the copy does not share it.
 */
using System;

namespace Support
{
	internal sealed class BandTable2
	{
		internal int[] Values;

		internal float Low;

		internal float High;

		public BandTable2(int[] a, float b, float c)
		{
			Values = new int[3];
			Array.Copy(a, 0, Values, 0, a.Length);
			Low = b;
			High = c;
		}

		public BandTable2(BandTable2 a) : this(a.Values, a.Low, a.High)
		{
		}
	}
}
