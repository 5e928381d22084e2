using System.Runtime.CompilerServices;
using System.Text;

namespace GarriTor.Container.MP4
{
    /// <summary>
    /// A visual sample entry consists of a regular SampleEntry followed by the additional data defined below.
    /// There may be extensions appended in additional boxes.
    /// </summary>
    public class VisualSampleEntry : SampleEntry
    {
        /// <summary>
        /// Creates new <see cref="VisualSampleEntry"/>
        /// </summary>
        /// <param name="box"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public VisualSampleEntry(Box box) : base(box)
        {
            Predefined = streamReader.ReadUShort();
            // Reserved 16-bit field, read only to advance the stream.
            streamReader.ReadUShort();
            Predefined2 = streamReader.ReadUnsignedInt32Buffer(3);
            this.Width = streamReader.ReadUShort();
            this.Height = streamReader.ReadUShort();
            // Resolution is 16.16 fixed point, e.g. 0x00480000 / 0x10000 = 72.0.
            this.HorizontalResolution = streamReader.ReadUnsignedInt32() / (double)0x10000;
            this.VerticalResolution = streamReader.ReadUnsignedInt32() / (double)0x10000;
            streamReader.ReadUnsignedInt32(); //reserved
            this.FrameCount = streamReader.ReadUShort();
            // All 32 bytes are decoded as ASCII. The leading length byte and any zero padding
            // therefore stay in the string as characters.
            byte[] compressorName = streamReader.ReadByteBuffer(32);
            this.CompressorName = Encoding.ASCII.GetString(compressorName);
            this.Depth = streamReader.ReadUShort();

            Predefined = streamReader.ReadUShort();
        }
        /// <summary>
        /// Creates new <see cref="VisualSampleEntry"/>
        /// </summary>
        /// <param name="boxtype">Type of the SampleEntry</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public VisualSampleEntry(BoxType boxtype) : base(boxtype) 
        {
            // Defaults for an entry built in code are a depth of 24, one frame per sample and 72
            // dpi in both directions.
            this.Depth = 0x0018;
            this.FrameCount = 1;
            this.HorizontalResolution = 72;
            Predefined2 = new uint[3];
            this.VerticalResolution = 72;
        }

        /// <summary>
        /// A compressorname, for informative purposes.
        /// 32 Byte Pascal style string, first byte - size of string
        /// </summary>
        public string CompressorName;
        /// <summary>
        /// The depth parameter, which takes one of 16, 24 (with a luma only or luma and chroma),
        /// 32(with alpha) or mono
        /// </summary>
        public ushort Depth;
        /// <summary>
        /// how many frames are normally stored in each sample.The value 1 means normal video.
        /// </summary>
        public ushort FrameCount;
        /// <summary>
        /// Video image resolution.
        /// typically 72 dpi for a floating point number is 72.0.
        /// </summary>
        public double HorizontalResolution;
        /// <summary>
        /// Pre-defined value read from the entry
        /// </summary>
        public ushort Predefined;
        /// <summary>
        /// Predefined hex values must be set to 0
        /// </summary>
        public uint[] Predefined2;
        /// <summary>
        /// Video image resolution.
        /// typically 72 dpi for a floating point number is 72.0.
        /// </summary>
        public double VerticalResolution;
        /// <summary>
        /// Width of the sample matching with that of VideoMediaHeaderBox
        /// </summary>
        public ushort Width;
        /// <summary>
        /// Heiht of the sample matching with that of VideoMediaHeaderBox
        /// </summary>
        public ushort Height;
        /// <summary>
        /// Gets the size of the box (without the container header)
        /// </summary>
        public override long ContentSize
        {
            // The fields add 70 bytes on top of the base entry. This must stay in step with the
            // reading constructor and WriteBox.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => base.ContentSize
                + 2//predefined
                + 2//reserved
                + 3 * 4 //Predefined2
                + 2//Width
                + 2//Height
                + 4//HorizontalResolution
                + 4//VerticalResolution
                + 4//reserved
                + 2//FrameCount
                + 32//CompressorName
                + 2//Depth
                + 2//predefined
                ;
        }

        /// <summary>
        /// Writes all the data to the stream
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteBox()
        {
            base.WriteBox();
            // Zeros are written here in place of Predefined and Predefined2, so values read from a
            // file are not written back.
            streamWriter.WriteUShort(0);
            streamWriter.WriteUShort(0);
            streamWriter.FillUnsignedInt32(3,0);
            streamWriter.WriteUShort(this.Width);
            streamWriter.WriteUShort(this.Height);

            // 72.0 × 0x10000 = 0x00480000. Any fraction finer than 1/0x10000 is dropped by the
            // cast.
            streamWriter.WriteUnsignedInt32((uint)(this.HorizontalResolution * 0x10000));
            streamWriter.WriteUnsignedInt32((uint)(this.VerticalResolution * 0x10000));
            streamWriter.WriteUnsignedInt32(0);

            streamWriter.WriteUShort(this.FrameCount);

            // CompressorName is not written. The 32-byte field always goes out as zeros.
            streamWriter.FillBytes(32,0);
            streamWriter.WriteUShort(Depth);
            // The trailing field is always 0xFFFF, whatever Predefined holds.
            streamWriter.WriteUShort(0xFFFF);
        }

    }
}
