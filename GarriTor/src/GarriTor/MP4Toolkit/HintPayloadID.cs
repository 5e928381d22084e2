/*
 * Reads and writes a payload-ID hint box: a 32-bit ID, a one-byte length and a UTF-8 rtpmap string
 * bounded by that length.
 */
namespace GarriTor.MP4Toolkit
{
	public class HintPayloadID : Box
	{
		public uint PayloadID;
		public byte Count;
		public string RtpMapString;
		public HintPayloadID(Box box)
			:
			base(box)
		{
			PayloadID = reader.ReadUint();
			Count = reader.ReadByte();
			RtpMapString = reader.ReadZeroTerminatedUTF8Safe(Count);
		}
		public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
		{
			MP4StreamWriter bufferWriter = new MP4StreamWriter();
			bufferWriter.WriteUint(PayloadID);
			// The length byte is recomputed from the string's UTF-8 length on every write instead
			// of reusing Count.
			bufferWriter.WriteByte((byte)Utility.GetUTF8Length(RtpMapString));
			bufferWriter.WriteStringUTF8ZeroTerminated(RtpMapString);
			bufferWriter.ReadFrom(hostWriter);
			return base.WriteBox(bufferWriter);
		}
	}
}
