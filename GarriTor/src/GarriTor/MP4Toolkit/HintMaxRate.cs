/*
 * Reads and writes a hint box holding two 32-bit values, Period then Bytes, in the same order both
 * ways, plus a tick-adding helper and a start/end tick pair.
 */
using System;

namespace GarriTor.MP4Toolkit
{
	public class HintMaxRate : Box
	{
		public uint Period;
		public uint Bytes;
		public HintMaxRate(Box box)
			:
			base(box)
		{
			Period = reader.ReadUint();
			Bytes = reader.ReadUint();
		}
		public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
		{
			MP4StreamWriter bufferWriter = new MP4StreamWriter();
			bufferWriter.WriteUint(Period);
			bufferWriter.WriteUint(Bytes);
			bufferWriter.ReadFrom(hostWriter);
			return base.WriteBox(bufferWriter);
		}
		[System.Security.SecuritySafeCritical]
		internal static DateTime AddTicksToDate(
			ref DateTime date,
			long ticks,
			int key1,
			char key2)
		{
			// DateTime is immutable, so the ref argument is left unchanged and the shifted date is
			// only returned.
			return date.AddTicks(ticks);
		}
		internal sealed class TickRange
		{
			internal long StartTicks;
			internal long EndTicks;
		}
	}
}
