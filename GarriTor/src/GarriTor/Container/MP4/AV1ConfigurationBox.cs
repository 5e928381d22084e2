using GarriTor.Decoder;
using GarriTor.Helpers;
using System.Linq;

namespace GarriTor.Container.MP4
{
    /// <summary>
    /// Provides access to AV1 configuration data.
    /// </summary>
    public class AV1ConfigurationBox : Box
    {
        public AV1DecoderConfigurationRecord AV1ConfigurationRecord;

        /// <summary>
        /// Initializes a new instance of the AV1ConfigurationBox class from the specified input.
        /// </summary>
        /// <param name="box">The box header from which to create this box.</param>
        public AV1ConfigurationBox(Box box)
            : base(box)
        {
            // Replaced by the record built from the payload below; this assignment covers the read
            // of debug data.
            AV1ConfigurationRecord = new AV1DecoderConfigurationRecord();

            ReadDebugData();

            long bytesLeft = BytesLeftInBox;
            // The rest of the box is read into one array, so a size that is negative or too large
            // for an int array is rejected before allocation.
            if (bytesLeft < 0 || bytesLeft > int.MaxValue)
            {
                throw new System.IO.InvalidDataException("Invalid av1C box size: " + bytesLeft);
            }
            byte[] remaining = streamReader.ReadByteBuffer((int)bytesLeft);

            // Everything left in the box is handed to the record factory as a single buffer.
            AV1ConfigurationRecord = AV1DecoderConfigurationRecord.Create(remaining);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AV1ConfigurationBox"/> class.
        /// </summary>
        public AV1ConfigurationBox()
            : base(BoxType.av1C)
        {
            AV1ConfigurationRecord = new AV1DecoderConfigurationRecord();
        }

        /// <summary>
        /// Gets the size of the content of the this box.
        /// </summary>
        public override long ContentSize
        {
            get
            {
                // The 4 fixed bytes of the record, then its configuration OBUs.
                long size = 4 + (AV1ConfigurationRecord.ConfigObUs?.Count ?? 0);
                return size;
            }
        }

        /// <summary>
        /// Parses the box's content.
        /// </summary>
        /// <returns>True if the content was parsed; false otherwise.</returns>
        public override bool Parse()
        {
            bool result = base.Parse();

            VerifyDebugData("av1C");

            return result;
        }

        /// <summary>
        /// Writes the header of this box and the record using the configured stream writer.
        /// </summary>
        protected override void WriteBox()
        {
            base.WriteBox();
            var r = AV1ConfigurationRecord;
            streamWriter.WriteByte((byte)((r.Marker ? 0x80 : 0) | r.Version));
            streamWriter.WriteByte((byte)(r.SeqProfile << 5 | r.SeqLevelIdx0));
            streamWriter.WriteByte((byte)((r.SeqTier0 ? 0x80 : 0) | (r.HighBitdepth ? 0x40 : 0) | (r.TwelveBit ? 0x20 : 0) | (r.Monochrome ? 0x10 : 0)
                | (r.ChromaSubsamplingX ? 8 : 0) | (r.ChromaSubsamplingY ? 4 : 0) | r.ChromaSamplePosition));
            streamWriter.WriteByte((byte)((r.InitialPresentationDelayPresent ? 0x10 : 0) | r.InitialPresentationDelayMinusOne));
            if (r.ConfigObUs != null)
                streamWriter.WriteByteBuffer(r.ConfigObUs);
        } 
    }
}
