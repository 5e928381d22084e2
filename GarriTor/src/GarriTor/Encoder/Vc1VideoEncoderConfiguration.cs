/*
 * Declares the VC-1 configuration, which adds only Codec.Vc1 to the shared settings.
 */
namespace GarriTor.Encoder
{
	public class Vc1VideoEncoderConfiguration : VideoEncoderConfiguration
	{
		public Vc1VideoEncoderConfiguration()
			: base(Codec.Vc1)
		{
		}
	}
}
