/*
 * Declares the VP9 configuration: the shared VPx settings tagged with Codec.Vp9.
 */
namespace GarriTor.Encoder
{
	public class Vp9VideoEncoderConfiguration : VpxVideoEncoderConfiguration
	{
		public Vp9VideoEncoderConfiguration()
			: base(Codec.Vp9)
		{
		}
	}
}
