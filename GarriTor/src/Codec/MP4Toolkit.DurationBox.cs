/*
 * Reads a duration element and converts it to a TimeSpan kept in duration. The raw float is scaled
 * by the TimecodeScale of another child of the same Parent. That scale element must already be
 * attached to Parent when Read runs.
 */
using System;
using System.Net.Sockets;
using System.Security;
using GarriTor.Container;
using GarriTor.MP4Toolkit;

namespace Codec
{
	internal sealed class DurationBox : Element
	{
		private global::GarriTor.Container.FLVWriter.Ⴈ duration = new global::GarriTor.Container.FLVWriter.Ⴈ();

		[SecuritySafeCritical]
		internal static void ShutdownSocket<T>(T socket, SocketShutdown how, short key, short salt) where T : Socket
		{
			socket.Shutdown(how);
		}

		public DurationBox()
		{
			Header = ElementIdMap.Ⴜ(ElementType.Duration);
		}

		public override ParseResult Read(BitReader reader)
		{
			ReadHeader(reader);
			double value = reader.ReadFloatValue(Length);
			object timecodeScale = Parent.FindChild(ElementType.TimecodeScale);
			// Throws when Parent has no TimecodeScale child, because the duration cannot be scaled
			// without it.
			if (!(timecodeScale is Element))
			{
				throw new Exception(StringTable.DecodeString(4, '£', 683161805));
			}
			// Example: a value of 2.5 with a scale of 1,000,000 gives 2,500,000 / 100 = 25,000 for
			// ticks.
			double ticks = value * ((object)(timecodeScale as Element) as TimecodeScaleReader).TimecodeScale / 100.0;
			TimeSpan span = BitRateBox.Ⴈ((long)ticks, 139, 'Ü');
			duration.Ⴐ = span;
			return ParseResult.Completed;
		}
	}
}
