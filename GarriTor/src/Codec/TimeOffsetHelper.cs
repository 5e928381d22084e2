using System;
namespace Codec
{
	sealed class TimeOffsetHelper
	{
		/// <summary>
		/// The result is a new DateTime, and dt is read but never changed even though it is passed
		/// by ref. Fractional seconds count, so 1.5 adds 1.5 seconds. AddSeconds throws
		/// ArgumentOutOfRangeException if the result falls outside the DateTime range.
		/// </summary>
		[System.Security.SecuritySafeCritical]
		internal
		static DateTime AddSecondsTo(ref DateTime dt, double s, short key, short check)
		{
			DateTime ret = default(DateTime);
			{
				ret = dt.AddSeconds(s);
			}
			return ret;
		}
		public ႤႭႨ Entry1;
		public ႤႭႨ Entry2;
		public ႤႭႨ Entry3;
		public ႤႭႨ Entry4;
		public ႤႭႨ Entry5;
		public ႤႭႳ Slot1;
		public ႤႭႳ Slot2;
		public ႤႭႳ Slot3;
		public ႤႭႳ Slot4;
		public ႤႭႳ Slot5;
		public ႤႭႷ Record1;
		public ႤႭႷ Record2;
		public ႤႭႷ Record3;
		public ႤႭႷ Record4;
		public ႤႭႷ Record5;
		public ႤႭႳ Slot6;
		public ႤႭႳ Slot7;
		public ႤႭႳ Slot8;
		public ႤႭႷ Record6;
		public ႤႭႤ Marker;
		public ႤႭႳ Slot9;
		public ႤႭႨ Entry6;
		public ႤႭႰ Link1;
		public ႤႭႰ Link2;
		public ႤႭႨ Entry7;
		public ႤႭႠ Pair1;
		public ႤႭႠ Pair2;
		public ႤႭႠ Pair3;
		public ႤႭႠ Pair4;
		public ႤႭႠ Pair5;
		public ႤႭႣ Tail1;
		public ႤႭႣ Tail2;
		public ႤႭႣ Tail3;
		public ႤႭႣ Tail4;
		public ႤႭႣ Tail5;
		public TimeOffsetHelper() { }
	}
}
