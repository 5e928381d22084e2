/*
 * Reads and writes a hint box whose whole payload is a single 64-bit unsigned value, in the same
 * order both ways.
 */
namespace GarriTor.MP4Toolkit
{
	public class HintValue64 : Box
	{
		public ulong Value;
		public HintValue64(Box box)
			:
			base(box)
		{
			Value = reader.ReadUint64();
		}
		public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
		{
			MP4StreamWriter bufferWriter = new MP4StreamWriter();
			bufferWriter.WriteUint64(Value);
			bufferWriter.ReadFrom(hostWriter);
			return base.WriteBox(bufferWriter);
		}
	}
}
