/*
 * Reads and writes the handler reference box: a predefined word, a 32-bit handler identifier
 * mapped to HandlerType, three reserved words and a UTF-8 name. The name fills the rest of the
 * box, so reading is bounded by the bytes left. Writing always adds a zero terminator, and
 * ContentSize counts it.
 */
using System.Text;

namespace GarriTor.Container.MP4
{
    public class HandlerReferenceBox : FullBox
    {
        public HandlerType HandlerType;
        public string Name;
        public uint Predefined;
        public uint[] reserved;


        /*from mpeg*/
        public HandlerReferenceBox(Box box) : base(box)
        {
            Name = "";
            reserved = new uint[3];
            ReadDebugData();
            Predefined = streamReader.ReadUnsignedInt32();
            uint identifier = streamReader.ReadUnsignedInt32();

            // The raw identifier is kept only as its HandlerType mapping. WriteBox turns it back
            // into a value through BoxHeaderUtility.
            HandlerType = BoxHeaderUtility.GetHandlerType(identifier);

            reserved = streamReader.ReadUnsignedInt32Buffer(3);

            //string is not zero-terminated! It does not need to be! the length of the box tells us to stop.
            Name = streamReader.ReadZeroTerminatedUTF8Safe((int)BytesLeftInBox);

            // Any bytes left after the name are consumed so that the stream ends exactly at the
            // box boundary.
            if (BytesLeftInBox > 0)
                streamReader.ReadByteBuffer(BytesLeftInBox);

            VerifyDebugData();
        }


        public HandlerReferenceBox(byte Version) : base(BoxType.hdlr, Version, 0)
        {
            Name = "";
            reserved = new uint[3];
        }

        public override long ContentSize
        {
            get
            {
                byte[] rawdata = Encoding.UTF8.GetBytes(Name); //name length
                // The 20 bytes are predefined (4), handler type (4) and three reserved words (12),
                // then the name bytes and 1 terminator. For example, the name "Video" gives 20 + 5
                // + 1 = 26.
                return 20 + rawdata.Length + 1;
            }
        }


        protected override void WriteBox()
        {
            base.WriteBox();
            streamWriter.WriteUnsignedInt32(Predefined);
            streamWriter.WriteUnsignedInt32(BoxHeaderUtility.GetHandlerTypeValue(HandlerType));
            // Three zero words are written whatever the reserved array holds.
            streamWriter.FillUnsignedInt32(3, 0);
            streamWriter.WriteStringUTF8ZeroTerminated(Name);
        }
    }
}
