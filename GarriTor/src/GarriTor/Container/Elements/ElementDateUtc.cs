/*
 * Converts a date element between a stored nanosecond count since 2001-01-01 and a DateTime, using
 * 100-nanosecond ticks as the bridge.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace GarriTor.Container.Elements
{
#pragma warning disable 1591
	public class ElementDateUtc : ElementBase
	{
		public ElementDateUtc(ElementMap id)
		{
			Value = new DateTime(2001, 1, 1);
			Id = id;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime dateTimeBaseOffset = new DateTime(2001, 1, 1, 0, 0, 0, 0);

		public DateTime Value;

		public override PopulateResult Populate(EbmlReader reader)
		{
			ReadElementSize(reader);

			long udate = reader.ReadDataInt((long)ElementSize);

			Value = dateTimeBaseOffset.AddTicks(udate / 100); //From Matroska spec. "Date. Signed 64 bit integer representing nanoseconds since 2001-01-01 00:00:00.000000000 UTC."

			return PopulateResult.Ok;
		}

		protected override long WriteElementData(EbmlWriter writer)
		{
			var subtractionResult = Value.Subtract(dateTimeBaseOffset);
			// Ticks times 100 gives nanoseconds: one second is 10,000,000 ticks, which becomes
			// 1,000,000,000.
			var dateValue = subtractionResult.Ticks * 100;

			// Width comes from ElementSize, so the value is written at that element's stored size.
			writer.WriteDataInt(dateValue, (int)ElementSize);

			return (long)ElementSize;
		}
	}
#pragma warning restore 1591
}
