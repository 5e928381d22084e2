/*
 * Plain data holder that carries one AAC frame's buffer together with its decoder-specific bytes,
 * sample frequency and channel configuration.
 */
using Support;

namespace GarriTor.MP4Toolkit
{
	public class AACTransformPackage
	{
		public MediaBuffer<byte> frameData = null;

		public byte[] DecSpec;

		public int SampleFrequency = 0;

		public int ChannelConfig = 0;
	}
}
