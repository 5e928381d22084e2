/*
 * Holds a timestamp, channel count, scaling header and int table, built from values, from another
 * instance or from a channel. Two static helpers return a stream position or a duration only when
 * their two keys match.
 */
using System;

namespace Codec
{
	internal sealed class DecoderState
	{
		internal float Timestamp;

		internal int ChannelCount;

		internal ScalingConfig Header;

		internal int[][] Table;

		public DecoderState(float timestamp, int channelCount, ScalingConfig header, int[][] table)
		{
			Timestamp = timestamp;
			ChannelCount = channelCount;
			Header = header;
			// The table is always a new 2-by-3 matrix, and each row of the argument is passed to
			// CopyArray with the new row as the destination.
			Table = ArrayFactory.CreateIntMatrix(2, 3);
			for (int k = 0; k < table.Length; k++)
			{
				ByteParser.CopyArray<Array, Array>(table[k], 0, Table[k], 0, table[k].Length, 1010, 946);
			}
		}

		/// <summary>
		/// Builds a new header from the source's, and the main constructor handles the table rows.
		/// </summary>
		public DecoderState(DecoderState other)
			: this(other.Timestamp, other.ChannelCount, new ScalingConfig(other.Header), other.Table)
		{
		}

		public DecoderState(ChannelState channel)
		{
			Table = ArrayFactory.CreateIntMatrix(2, 3);
			ChannelCount = channel.Offset;
			Timestamp = -9999f;
			Header = channel.Buffer.Config;
		}

		[System.Security.SecuritySafeCritical]
		internal static long ReadPosition<TStream>(TStream stream, short key1, short key2) where TStream : System.IO.Stream
		{
			// Gives 5 unless key1 XOR key2 equals 56.
			if ((key1 ^ key2) == 56)
			{
				return stream.Position;
			}
			return 5L;
		}

		[System.Security.SecuritySafeCritical]
		internal static TimeSpan ParseDuration(double milliseconds, char key1, char key2)
		{
			if ((key2 ^ key1) == 122)
			{
				return TimeSpan.FromMilliseconds(milliseconds);
			}
			return default(TimeSpan);
		}
	}
}
