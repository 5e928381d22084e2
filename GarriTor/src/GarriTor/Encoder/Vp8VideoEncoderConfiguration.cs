/*
 * Declares the VP8 configuration: the shared VPx settings tagged with Codec.Vp8.
 */
namespace GarriTor.Encoder
{
	public class Vp8VideoEncoderConfiguration : VpxVideoEncoderConfiguration
	{
		public Vp8VideoEncoderConfiguration()
			: base(Codec.Vp8)
		{
		}
	}
}
