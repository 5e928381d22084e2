/*
 * Returns an int chosen by a state machine: a loop over Case decides step by step whether the
 * result becomes value, becomes flag as 0 or 1, or stays 0. Several next states are read from
 * shared static tables, so the path taken depends on their contents. counter starts at 0 in state
 * 7 and rises once per pass through state 3.
 */
using System;

namespace Codec
{
	internal sealed class IntConverter
	{
		public SampleRange Offset;
		public SampleRange Length;
		public SampleRange Limit;
		public RateCounter Rate;
		public RateCounter Ceiling;
		public RateCounter Floor;
		public ScaleStep Scale;
		public ScaleStep Step;

		[System.Security.SecuritySafeCritical]
		internal static int ToInt(bool flag, int value, char key)
		{
			int converted = default(int);
			int first = default(int);
			int second = default(int);
			int counter = 0;
			byte[] descriptorTable = GarriTor.MP4Toolkit.EsDescriptor.Ⴅ;
			char[] bitTable = GarriTor.MP4Toolkit.BitStream.Ⴐ;
			int[] rateTable = GarriTor.MP4Toolkit.HintMaxRate.ႳႤ;
			int Case = 7;
			while(true)
			{
				switch (Case)
				{
					case 0:
						return converted;
					case 1:
						Case = rateTable[30] - 15048;
						continue;
					case 2:
						goto case 1;
					case 3:
						counter++;
						first = 1119;
						second = 215;
						goto case 10;
					case 4:
						{
							int result;
							// The inner switch is zero only when (value ^ key) - 84 equals
							// counter; with counter 0 that needs value ^ key to be 84, and any
							// other input moves to state 5, which copies value.
							switch ((value ^ key) - 84 ^ counter)
							{
								case 0:
									result = bitTable[178] - 10838;
									break;
								default:
									result = 5;
									break;
							}
							Case = result;
							continue;
						}
					case 5:
						converted = value;
						Case = 3;
						continue;
					case 6:
						goto case 0;
					case 7:
						counter = 0;
						Case = descriptorTable[47] / 5;
						continue;
					case 8:
						// Convert.ToInt32 maps true to 1 and false to 0.
						converted = Convert.ToInt32(flag);
						Case = 3;
						continue;
					case 10:
						// With first 1119 and second 215 set in state 3, 1119 / 3 is 373 by
						// integer division and 373 - 215 is 158, so this test is false and the
						// next state comes from the table difference.
						if (373 < first / 3 - second)
						{
							int result = 4;
							Case = result;
							continue;
						}
						else
						{
							int result = descriptorTable[177] - descriptorTable[169];
							Case = result;
							continue;
						}
					default:
						Case = 7;
						continue;
				}
			}
		}
	}
}
