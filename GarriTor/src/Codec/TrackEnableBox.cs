/*
 * Holds one enabled flag for an element, either given to the second constructor or read by Parse
 * as a single unsigned value that is true only when it equals 1.
 */
using GarriTor.MP4Toolkit;
using GarriTor.Rtsp;

namespace Codec
{
	internal sealed class TrackEnableBox : ElementBox
	{
		private TrackData.Flag enabled = new TrackData.Flag();

		public TrackEnableBox(ActivatorEntry entry)
		{
			this.Element = entry;
		}

		public TrackEnableBox(ActivatorEntry entry, bool value)
		{
			this.Element = entry;
			bool flag = value;
			TrackEnableBox box = this;
			bool flag2 = flag;
			box.enabled.Value = flag2;
		}

		public override ParseResult Parse(BitStreamReader reader)
		{
			base.ReadSize(reader);
			TrackEnableBox box = this;
			bool flag = reader.ReadUnsignedBits(1) == 1L;
			box.enabled.Value = flag;
			return ParseResult.Success;
		}
	}
}
