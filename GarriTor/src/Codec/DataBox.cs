/*
 * Keeps an element's whole body, the Size bytes after its size field, as raw bytes in Data.
 */
using GarriTor.Container;
using GarriTor.MP4Toolkit;

namespace Codec
{
	internal class DataBox : ElementBox
	{
		public byte[] Data;

		public DataBox(ActivatorEntry entry)
		{
			this.Element = entry;
		}

		public override ParseResult Parse(BitStreamReader reader)
		{
			base.ReadSize(reader);
			this.Data = this.ReadPayload(reader, this.Size);
			return ParseResult.Success;
		}
	}
}
