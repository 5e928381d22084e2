/*
 * Reads an element's body as one number, divides it by 100 and passes that to CSeq.AddTicks with a
 * fixed origin to set Created. If Parse never runs, Created keeps that same origin.
 */
using System;
using GarriTor.MP4Toolkit;
using GarriTor.Rtsp;

namespace Codec
{
	internal sealed class DateBox : ElementBox
	{
		public DateTime Created = new DateTime(2001, 1, 1);

		public DateBox(ActivatorEntry entry)
		{
			base.Element = entry;
		}

		public override ParseResult Parse(BitStreamReader reader)
		{
			base.ReadSize(reader);
			long num = reader.ReadVariableBits(this.Size);
			DateTime origin = new DateTime(2001, 1, 1, 0, 0, 0, 0);
			this.Created = CSeq.AddTicks(ref origin, num / 100L, '\u01e2', '\u01a1');
			return ParseResult.Success;
		}

		internal sealed class DateRecord
		{
			internal DateTime Date;

			internal int Index;

			internal int Length;
		}
	}
}
