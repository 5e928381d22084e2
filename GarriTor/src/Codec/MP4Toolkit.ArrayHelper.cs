/*
 * Reads an element whose payload is a count of nanoseconds and turns it into a date stored in
 * Epoch, counted from a base of 1 January 2001. The payload is read as a long of Length size right
 * after the header. MeasureText returns a string's length, and SocketOptions only groups socket
 * settings.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Security;

namespace Codec
{
	internal sealed class ArrayHelper : Element
	{
		/// <summary>
		/// Starts at the same base date that Read uses, so it holds that date until a value is
		/// read.
		/// </summary>
		public DateTime Epoch = new DateTime(2001, 1, 1);

		public ArrayHelper(InstanceFactory header)
		{
			Header = header;
		}

		[SecuritySafeCritical]
		internal static int MeasureText<T>(T text, int key, short salt) where T : class
		{
			return ((string)(object)text).Length;
		}

		public override ParseResult Read(BitReader reader)
		{
			ReadHeader(reader);
			long nanoseconds = reader.ReadBitsLong(Length);
			DateTime dateTime = new DateTime(2001, 1, 1, 0, 0, 0, 0);
			// Dividing by 100 turns nanoseconds into .NET ticks of 100 ns each. For example,
			// 1,000,000,000 ns becomes 10,000,000 ticks, which is one second.
			Epoch = HandleRef.Ⴍ(ref dateTime, nanoseconds / 100L, 'η', 1021);
			return ParseResult.Completed;
		}

		internal sealed class SocketOptions
		{
			internal MulticastOption Multicast;

			internal AddressFamily Family;

			internal IPEndPoint LocalEndPoint;

			internal IPEndPoint RemoteEndPoint;

			internal SocketOptions()
			{
			}
		}
	}
}
