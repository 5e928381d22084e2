/*
 * Reads and writes the SL configuration payload of an MPEG-4 descriptor. The reading constructor
 * takes the first byte as a preset selector. Values 0x02 and 0x01 fill every field from fixed
 * values and return without reading further. Value 0x00 reads a flag byte, two resolutions, four
 * length bytes and a packed 16-bit word, then optional duration fields and start timestamps chosen
 * by DurationFlag and UseTimeStampsFlag. WriteDescriptor emits the preset byte and, only for
 * preset 0, the same layout in the same order, then passes the buffer to the base WriteDescriptor.
 */
namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// this descriptor is contained within an ES_Descriptor and defines the structure
    /// and properties of the stream after SL packetization
    /// </summary>
    public class SLConfigDescriptor : BaseDescriptor
    {
        /// <summary>
        /// Predifined configuration
        /// </summary>
        public byte Predefined = 0x02;

        /* ===== predefined = 0 ===== */  
        /// <summary>
        /// AU starts are flaged
        /// </summary>
        public bool UseAccessUnitStartFlag;
        /// <summary>
        /// AU ends are flaged
        /// </summary>
        public bool UseAccessUnitEndFlag;
        /// <summary>
        /// RAP are flaged
        /// </summary>
        public bool UseRandomAccesssPointFlag;
        /// <summary>
        /// SL packets must carry RAP
        /// </summary>
        public bool hasRandomAccessUnitsOnlyFlag;
        /// <summary>
        /// Taken from bit 3 of the flag byte when the preset is 0; presets 1 and 2 set it false.
        /// </summary>
        public bool UsePaddingFlag;
        /// <summary>
        /// DTS and PTS are used
        /// </summary>
        public bool UseTimeStampsFlag=true;
        public bool UseIdleFlag;
        public bool DurationFlag;
        /// <summary>
        /// resolution in Hz of timestamps and duration
        /// </summary>
        public uint TimeStampResolution;
        /// <summary>
        /// resolution in Hz of OCR
        /// </summary>
        public uint OCRResolution;
        /// <summary>
        /// number of bits used for the timestamps
        /// </summary>
        public byte TimeStampLength;
        /// <summary>
        /// number of bits used for OCRs
        /// </summary>
        public byte OCRLength;
        /// <summary>
        /// Bit lengths of header fields; the last three of these are unpacked from a single 16-bit
        /// word, not from whole bytes.
        /// </summary>
        public byte AULength;
        public byte InstantBitRateLength;
        public byte DegradationPriorityLength;
        public byte AUSeqNumLength;
        public byte PacketSeqNumLength;
        /// <summary>
        /// TimeScale and the two unit durations are read and written only when DurationFlag is set,
        /// which only a preset 0 flag byte can do.
        /// </summary>
        public uint TimeScale;
        public ushort AccessUnitDuration;
        public ushort CompositionUnitDuration;
        /// <summary>
        /// The start timestamps are filled only when UseTimeStampsFlag is false and TimeStampLength
        /// is exactly 32; otherwise they keep their defaults.
        /// </summary>
        public uint StartDecodingTimeStamp;
        public uint StartCompositionTimeStamp;
        /// <summary>
        /// constructor
        /// </summary>
        public SLConfigDescriptor():base(DescriptorTag.SLConfigDescrTag)
        {
        }
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="bd">base descriptor</param>
        public SLConfigDescriptor(BaseDescriptor bd)
            : base(bd)
        {
            //0
            this.Predefined = Reader.ReadByte();
            // Preset 0x02 matches the field initializers (timestamps on, all lengths zero), so a
            // descriptor built with the parameterless constructor starts in this state; the early
            // return means only the preset byte is consumed.
            if (this.Predefined == 0x02)
            {
                this.UseAccessUnitStartFlag = false;
                this.UseAccessUnitEndFlag = false;
                this.UseRandomAccesssPointFlag = false;
                this.hasRandomAccessUnitsOnlyFlag = false;
                this.UsePaddingFlag = false;
                this.UseTimeStampsFlag = true;
                this.UseIdleFlag = false;
                this.DurationFlag = false;
                this.TimeStampResolution = 0;
                this.OCRResolution = 0;
                this.TimeStampLength = 0;
                this.OCRLength = 0;
                this.AULength = 0;
                this.InstantBitRateLength = 0;
                this.DegradationPriorityLength = 0;
                this.AUSeqNumLength = 0;
                this.PacketSeqNumLength = 0;
                return;
            }
            else if (this.Predefined == 0x01)
            {
                // Preset 0x01 turns timestamps off with a 32-bit length at 1000 Hz, but it returns
                // before the start-timestamp step, so no start timestamps are read for it.
                this.UseAccessUnitStartFlag = false;
                this.UseAccessUnitEndFlag = false;
                this.UseRandomAccesssPointFlag = false;
                this.hasRandomAccessUnitsOnlyFlag = false;
                this.UsePaddingFlag = false;
                this.UseTimeStampsFlag = false;
                this.UseIdleFlag = false;
                this.DurationFlag = false;
                this.TimeStampResolution = 1000;
                this.OCRResolution = 0;
                this.TimeStampLength = 32;
                this.OCRLength = 0;
                this.AULength = 0;
                this.InstantBitRateLength = 0;
                this.DegradationPriorityLength = 0;
                this.AUSeqNumLength = 0;
                this.PacketSeqNumLength = 0;
                return;
            }
            else if (this.Predefined == 0x00)
            {
                //1
                byte tmpByte = Reader.ReadByte();
                // Bit 7 is the most significant bit of the flag byte; for example 0x84 sets bits 7
                // and 2, giving UseAccessUnitStartFlag and UseTimeStampsFlag true and every other
                // flag false.
                this.UseAccessUnitStartFlag = Utility.IsBitSet(tmpByte, 7);
                this.UseAccessUnitEndFlag = Utility.IsBitSet(tmpByte, 6);
                this.UseRandomAccesssPointFlag = Utility.IsBitSet(tmpByte, 5);
                this.hasRandomAccessUnitsOnlyFlag = Utility.IsBitSet(tmpByte, 4);
                this.UsePaddingFlag = Utility.IsBitSet(tmpByte, 3);
                this.UseTimeStampsFlag = Utility.IsBitSet(tmpByte, 2);
                this.UseIdleFlag = Utility.IsBitSet(tmpByte, 1);
                this.DurationFlag = Utility.IsBitSet(tmpByte, 0);
                //5
                this.TimeStampResolution = Reader.ReadUint();
                this.OCRResolution = Reader.ReadUint();
                //6
                this.TimeStampLength = Reader.ReadByte();
                this.OCRLength = Reader.ReadByte();
                this.AULength = Reader.ReadByte();
                this.InstantBitRateLength = Reader.ReadByte();
                //7
                ushort tmpUShort = Reader.ReadUShort();
                // Top 4 bits give the degradation priority length, bits 11 to 7 the AU sequence
                // number length and bits 6 to 2 the packet sequence number length; the low two
                // bits are ignored. For example 0x4A17 gives 4, 20 and 5.
                this.DegradationPriorityLength = (byte)(tmpUShort >> 12);
                this.AUSeqNumLength = (byte)(tmpUShort >> 7 & 0x1f);
                this.PacketSeqNumLength = (byte)(tmpUShort >> 2 & 0x1f);
            }
            //8
            if (this.DurationFlag)
            {
                // For a preset other than 0, 1 or 2 no branch runs, and the default DurationFlag
                // false and UseTimeStampsFlag true skip both optional steps, so only the preset
                // byte is read.
                this.TimeScale = Reader.ReadUint();
                this.AccessUnitDuration = Reader.ReadUShort();
                this.CompositionUnitDuration = Reader.ReadUShort();
            }
            //9
            if (this.UseTimeStampsFlag == false)
            {
                // A 32-bit length reads two start timestamps; any other length skips whatever
                // remains of the payload, counted as Size minus BytesConsumed, so the reader ends
                // at the descriptor's end.
                if (this.TimeStampLength == 32)
                {
                    this.StartDecodingTimeStamp = Reader.ReadUint();
                    this.StartCompositionTimeStamp = Reader.ReadUint();
                }
                else
                {
                    int length = (int)(Size - BytesConsumed);
                    Reader.ReadBuffer(length);
                }
            }
        }
        /// <summary>
        /// writes the header of the descriptor
        /// </summary>
        /// <param name="hostWriter">host writer</param>
        /// <returns>packed data</returns>
        public override MP4StreamWriter WriteDescriptor(MP4StreamWriter hostWriter)
        {
            // The payload is built in its own writer; hostWriter is taken in through ReadFrom and
            // the result goes to the base WriteDescriptor.
            object writer = new MP4StreamWriter();
            (writer as MP4StreamWriter).WriteByte(Predefined);
            // Only preset 0 writes more than the preset byte, matching the constructor, where
            // presets 1 and 2 read nothing further.
            if (Predefined == 0)
            {
                byte tmpByte = 0;
                // Bit positions mirror the IsBitSet calls in the constructor, so each flag keeps
                // its value across a write and a later read.
                Utility.SetBit(ref tmpByte, 7, UseAccessUnitStartFlag);
                Utility.SetBit(ref tmpByte, 6, UseAccessUnitEndFlag);
                Utility.SetBit(ref tmpByte, 5, UseRandomAccesssPointFlag);
                Utility.SetBit(ref tmpByte, 4, hasRandomAccessUnitsOnlyFlag);
                Utility.SetBit(ref tmpByte, 3, UsePaddingFlag);
                Utility.SetBit(ref tmpByte, 2, UseTimeStampsFlag);
                Utility.SetBit(ref tmpByte, 1, UseIdleFlag);
                Utility.SetBit(ref tmpByte, 0, DurationFlag);
                (writer as MP4StreamWriter).WriteByte(tmpByte);
                //1
                (writer as MP4StreamWriter).WriteUint(TimeStampResolution);
                (writer as MP4StreamWriter).WriteUint(OCRResolution);
                //2
                (writer as MP4StreamWriter).WriteByte(TimeStampLength);
                (writer as MP4StreamWriter).WriteByte(OCRLength);
                //3
                (writer as MP4StreamWriter).WriteByte(AULength);
                (writer as MP4StreamWriter).WriteByte(InstantBitRateLength);
                //4
                ushort tmpUShort = 0;
                // Packs the three lengths as the constructor unpacks them; for example 4, 20 and 5
                // give 0x4000 | 0x0A00 | 0x0014 | 0x3 = 0x4A17.
                tmpUShort |= (ushort)(DegradationPriorityLength << 12);
                tmpUShort |= (ushort)((AUSeqNumLength & 0x1F) << 7);
                tmpUShort |= (ushort)((PacketSeqNumLength & 0x1F) << 2);
                // The two low bits are set to 1; the constructor does not read them.
                tmpUShort |= 0x3;
                (writer as MP4StreamWriter).WriteUShort(tmpUShort);
                //5
                if (DurationFlag)
                {
                    (writer as MP4StreamWriter).WriteUint(TimeScale);
                    (writer as MP4StreamWriter).WriteUShort(AccessUnitDuration);
                    (writer as MP4StreamWriter).WriteUShort(CompositionUnitDuration);
                }
                //6
                if (UseTimeStampsFlag == false)
                {
                    // With a length other than 32, TimeStampLength >> 3 zero bytes are written in
                    // place of the timestamps, for example 2 bytes for a length of 16.
                    if (TimeStampLength == 32)
                    {
                        (writer as MP4StreamWriter).WriteUint(StartDecodingTimeStamp);
                        (writer as MP4StreamWriter).WriteUint(StartCompositionTimeStamp);
                    }
                    else
                        (writer as MP4StreamWriter).FillBytes(TimeStampLength >> 3, 0);
                }
            }
            (writer as MP4StreamWriter).ReadFrom(hostWriter);
            return base.WriteDescriptor(writer as MP4StreamWriter);
        }
    }
}
