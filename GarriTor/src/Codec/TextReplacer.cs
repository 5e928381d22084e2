/*
 * Wraps string.Replace in a state machine: the loop over Case resets counter, tests key against
 * seed, and then either clears the result or performs the replacement before returning it. Several
 * next states are read from shared static tables, so the exact path depends on their contents. The
 * generic arguments are cast through object to string, which throws InvalidCastException for any
 * argument that is not a string.
 */
using System;

namespace Codec
{
	internal sealed class TextReplacer
	{
		public ChunkBuffer2 PrimaryBuffer;
		public ChunkBuffer2 SecondaryBuffer;
		public ChunkCursor Cursor;
		public ByteWindow Marker;
		public ByteWindow Tag;

		[System.Security.SecuritySafeCritical]
		internal static string ReplaceAll<T0, T1, T2>(T0 source, T2 oldValue, T1 newValue, short seed, short key)
		where T0 : class
		where T1 : class
		where T2 : class
		{
			System.IComparable replaced = null;
			int counter = 0;
			char[] headerTable = GarriTor.Rtsp.RequestHeader.ႰႣ;
			char[] charTable = StreamContext.CharTable;
			byte[] jpegTable = GarriTor.MotionJpeg.HttpJpegSource.cla;
			int Case = 7;
			while(true)
			{
				switch (Case)
				{
					case 0:
						Case = jpegTable[256] - 65;
						continue;
					case 1:
						counter++;
						goto case 9;
					case 2:
						goto case 8;
					case 3:
						return (string)(object)replaced;
					case 4:
						{
							int result;
							// The switch value is zero only when (key ^ seed) - 65 equals counter,
							// which is 0 on the first pass; otherwise state 6 sets the result to
							// null.
							switch ((key ^ seed) - 65 ^ counter)
							{
								case 0:
									result = headerTable[125] - 57590;
									break;
								default:
									result = 6;
									break;
							}
							Case = result;
							continue;
						}
					case 5:
						goto case 4;
					case 6:
						replaced = null;
						Case = 1;
						continue;
					case 7:
						counter = 0;
						Case = 4;
						continue;
					case 8:
						// string.Replace swaps every occurrence of oldValue for newValue in
						// source.
						replaced = ((string)(object)source).Replace((string)(object)oldValue, (string)(object)newValue);
						Case = charTable[64] - 58923;
						continue;
					case 9:
						// key * key + key is key times (key + 1), a product of two consecutive
						// integers, so it is always even; for key 3 it is 12. This branch
						// therefore always goes to state 3, which returns the current result. The
						// short operands are promoted to int, so the product cannot overflow.
						if ((key * key + key) % 2 == 0)
						{
							int result = 3;
							Case = result;
							continue;
						}
						else
						{
							int result = 11;
							Case = result;
							continue;
						}
					case 11:
						Case = jpegTable[44];
						continue;
					default:
						Case = 7;
						continue;
				}
			}
		}
	}
}
