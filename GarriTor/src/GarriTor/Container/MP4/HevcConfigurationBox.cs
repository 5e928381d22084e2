/*
 * Holds an HEVC decoder configuration box both as the raw bytes read and as the record built from
 * them. Size and output come only from HevcConfig, which is serialized to a MemoryStream at write
 * time. ReadDebugData in the constructor is matched by VerifyDebugData in Parse, so Parse must run
 * after construction.
 */
using System.IO;
using ArrayExtensions = GarriTor.Helpers.ArrayExtensions;

namespace GarriTor.Container.MP4
{
    public class HevcConfigurationBox : Box
    {
        public GarriTor.Decoder.HevcDecoderConfigurationRecord HevcConfig;
        public byte[] RawData;


        public HevcConfigurationBox(Box box) : base(box)
        {
            HevcConfig = new GarriTor.Decoder.HevcDecoderConfigurationRecord();
            ReadDebugData();
            // Everything left in the box is the configuration record, which is kept raw and also
            // parsed.
            RawData = streamReader.ReadByteBuffer(BytesLeftInBox);
            HevcConfig = GarriTor.Decoder.HevcDecoderConfigurationRecord.Create(RawData);
        }


        public HevcConfigurationBox() : base(BoxType.hvcC)
        {
            HevcConfig = new GarriTor.Decoder.HevcDecoderConfigurationRecord();
        }

        public override long ContentSize
        {
            get { return HevcConfig.ContentSize; }
        }

        public override bool Parse()
        {
            bool ret = base.Parse();
            VerifyDebugData($"Parsed HevcConfigurationBox");
            return ret;
        }

        protected override void WriteBox()
        {
            base.WriteBox();
            MemoryStream ms = new MemoryStream();
            HevcConfig.WriteTo(ms);
            // The stream is rewound after writing so that its contents can be read out from the
            // start.
            ms.Position = 0;
            streamWriter.WriteByteBuffer(ArrayExtensions.ToOffsetBuffer(ms));
        }
    }
}
