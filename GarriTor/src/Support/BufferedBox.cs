/*
 * Wraps a box and reads its remaining payload bytes, discarding them.
 */
namespace Support
{
	internal sealed class BufferedBox : GarriTor.MP4Toolkit.Box
	{
		public BufferedBox(GarriTor.MP4Toolkit.Box box)
		:
		base(box)
		{
			reader.ReadBuffer(BytesRemaining);
		}
	}
}
