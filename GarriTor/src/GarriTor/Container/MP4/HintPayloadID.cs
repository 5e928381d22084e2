/*
 * Holds a 32-bit payload ID and an RTP map string, with a one-byte length before the string.
 * Reading is bounded by that length. Writing stores the string's UTF-8 byte count and then the
 * string with a zero terminator.
 */
using System.Text;

namespace GarriTor.Container.MP4
{
    public class HintPayloadID : Box
    {
        public byte Count;
        public uint PayloadID;
        public string RtpMapString;


        public HintPayloadID(Box box) : base(box)
        {
            PayloadID = streamReader.ReadUnsignedInt32();
            Count = streamReader.ReadByte();
            RtpMapString = streamReader.ReadZeroTerminatedUTF8Safe(Count);
        }

        public override long ContentSize
        {
            get
            {
                byte[] data = Encoding.UTF8.GetBytes(RtpMapString); //name length
                // For example, a 10-byte string gives 4 (ID) + 10 + 1 (length byte) + 1
                // (terminator) = 16.
                return 4 + data.Length + 1 + 1;
            }
        }

        protected override void WriteBox()
        {
            base.WriteBox();
            streamWriter.WriteUnsignedInt32(PayloadID);
            streamWriter.WriteByte((byte)Utility.GetUtf8Length(RtpMapString));
            streamWriter.WriteStringUTF8ZeroTerminated(RtpMapString);
        }
    }
}
