/*
 * Carries one video tag's format, frame type and AVC packet as public fields.
 */
namespace GarriTor.Container
{
	public class FLVVideoTag
	{
		public FLVVideoFormats Format;
		public FLVFrameTypes FrameType;
		public AVCVideoPacket AVC;
	}
}
