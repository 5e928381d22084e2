/*
 * Parses the adaptation field of an MPEG-2 transport stream packet from a shared BitStreamReader
 * and stores each decoded flag and value in a property. The constructor stores the adaptation
 * field control value and then runs Parse, so an instance is complete once constructed and the
 * reader has moved past the field. Parse reads the length byte and checks it against the control
 * value. It then reads the flags byte and, in flag order, the optional PCR, OPCR, splice
 * countdown, private data and extension parts, and finally skips any bytes of the declared length
 * that were not consumed. Values absent from the stream keep their default of zero, false or null.
 */
using System.Diagnostics;

namespace GarriTor.Container.Mpeg2Ts
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using GarriTor.Decoder;
    using GarriTor.Helpers;

    /// <summary>
    /// Gets the shared reader and its starting position from Bitstreamable; all reading happens in
    /// Parse, which the constructor calls once.
    /// </summary>
    public class AdaptationField : Bitstreamable
    {
        /// <summary>
        /// Control value taken from the packet header; Parse uses it only to pick which length
        /// check applies.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly AdaptationFieldControlValue adaptionFieldControl;
        /// <summary>
        /// Declared byte count of the field after its own length byte; Parse measures reader
        /// progress against it to find leftover bytes to skip.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private long adaptationFieldLength;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool discontinuityIndicator;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool randomAccessIndicator;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool elementaryStreamPriorityIndicator;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool pcrFlag;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool opcrFlag;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool splicingPointFlag;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool transportPrivateDataFlag;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool adaptationFieldExtensionFlag;
        /// <summary>
        /// Top 33 bits of the PCR; it is combined with the extension into programClockReference
        /// only when pcrFlag is set.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private long programClockReferenceBase;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private long programClockReferenceExtension;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private long originalProgramClockReferenceBase;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private long originalProgramClockReferenceExtension;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private long spliceCountdown;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private long transportPrivateDataLength;
        /// <summary>
        /// Raw private bytes, left null when transportPrivateDataFlag is false.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private byte[] privateDataByte;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private long adaptationFieldExtensionLength;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool itwFlag;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool pieceWiseRateFlag;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool seamlessSpliceFlag;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool itwValidFlag;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private long itwOffset;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private long pieceWiseRate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private long spliceType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private long dtsNextAu1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private long dtsNextAu2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private long dtsNextAu3;
        /// <summary>
        /// Full clock value derived from base and extension during Parse; it stays zero when the
        /// packet carries no PCR.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private long programClockReference;


        /// <summary>
        /// Parse first reads 8 bits as the length, so bs must sit on the adaptation field length
        /// byte when this is constructed. The control value is stored before Parse runs because the
        /// length checks read it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AdaptationField(BitStreamReader bs, Mpeg2TsReaderStruct tsStruct, AdaptationFieldControlValue adaptationFieldControl)
            : base(bs, tsStruct)
        {
            this.adaptionFieldControl = adaptationFieldControl;
            this.Parse();
        }

        public long AdaptationFieldLength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.adaptationFieldLength; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.adaptationFieldLength = value; }
        }

        public bool DiscontinuityIndicator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.discontinuityIndicator; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.discontinuityIndicator = value; }
        }

        public bool RandomAccessIndicator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.randomAccessIndicator; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.randomAccessIndicator = value; }
        }

        public bool ElementaryStreamPriorityIndicator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.elementaryStreamPriorityIndicator; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.elementaryStreamPriorityIndicator = value; }
        }

        public bool PCRFlag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.pcrFlag; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.pcrFlag = value; }
        }

        public bool OPCRFlag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.opcrFlag; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.opcrFlag = value; }
        }

        public bool SplicingPointFlag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.splicingPointFlag; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.splicingPointFlag = value; }
        }

        public bool TransportPrivateDataFlag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.transportPrivateDataFlag; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.transportPrivateDataFlag = value; }
        }

        public bool AdaptationFieldExtensionFlag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.adaptationFieldExtensionFlag; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.adaptationFieldExtensionFlag = value; }
        }

        public long ProgramClockReferenceBase
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.programClockReferenceBase; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.programClockReferenceBase = value; }
        }

        public long ProgramClockReferenceExtension
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.programClockReferenceExtension; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.programClockReferenceExtension = value; }
        }

        public long OriginalProgramClockReferenceBase
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.originalProgramClockReferenceBase; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.originalProgramClockReferenceBase = value; }
        }

        public long OriginalProgramClockReferenceExtension
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.originalProgramClockReferenceExtension; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.originalProgramClockReferenceExtension = value; }
        }

        public long SpliceCountdown
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.spliceCountdown; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.spliceCountdown = value; }
        }

        public long TransportPrivateDataLength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.transportPrivateDataLength; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.transportPrivateDataLength = value; }
        }

        public byte[] PrivateDataByte
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.privateDataByte; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.privateDataByte = value; }
        }

        public long AdaptationFieldExtensionLength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.adaptationFieldExtensionLength; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.adaptationFieldExtensionLength = value; }
        }

        public bool ItwFlag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.itwFlag; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.itwFlag = value; }
        }

        public bool PieceWiseRateFlag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.pieceWiseRateFlag; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.pieceWiseRateFlag = value; }
        }

        public bool SeamlessSpliceFlag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.seamlessSpliceFlag; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.seamlessSpliceFlag = value; }
        }

        public bool ItwValidFlag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.itwValidFlag; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.itwValidFlag = value; }
        }

        public long ItwOffset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.itwOffset; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.itwOffset = value; }
        }

        public long PieceWiseRate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.pieceWiseRate; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.pieceWiseRate = value; }
        }

        public long SpliceType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.spliceType; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.spliceType = value; }
        }

        public long DtsNextAu1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.dtsNextAu1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.dtsNextAu1 = value; }
        }

        public long DtsNextAu2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.dtsNextAu2; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.dtsNextAu2 = value; }
        }

        public long DtsNextAu3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.dtsNextAu3; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.dtsNextAu3 = value; }
        }

        /// <summary>
        /// Setting this does not change ProgramClockReferenceBase or
        /// ProgramClockReferenceExtension, and setting those does not recompute this value.
        /// </summary>
        public long ProgramClockReference
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.programClockReference; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.programClockReference = value; }
        }

        /// <summary>
        /// Reads in the fixed order of the adaptation field syntax. Each optional part is read only
        /// when its flag bit is set, so where a later part starts depends on every earlier flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Parse()
        {
            this.AdaptationFieldLength = this.bs.NextBits(8);
            
            // Position just after the length byte; the final skip measures consumed bytes from
            // here, so the length byte itself is not counted.
            var startPos = this.bs.Position;

            // A 188-byte packet minus 4 header bytes and this length byte leaves 183; with a
            // payload following, at least one of those must remain for it, giving the limit of
            // 182.
            if (this.adaptionFieldControl == AdaptationFieldControlValue.AdaptationFieldFollowedByPayload)
            {
                Precondition.Evaluate(this.AdaptationFieldLength >= 0 && this.AdaptationFieldLength <= 182,
                    "adaptation field length");
            }

            // Without payload the field fills the whole rest of the packet, so exactly 183 is
            // required. Any other control value gets no length check at all.
            if (this.adaptionFieldControl == AdaptationFieldControlValue.AdaptationFieldOnlyNoPayload)
            {
                Precondition.Evaluate(this.AdaptationFieldLength == 183, "adaptation field length");
            }

            // A length of zero means no flags byte follows; nothing more is read and every flag
            // stays false.
            if (this.AdaptationFieldLength > 0)
            {
                // The eight flags come in stream order; for a flags byte 0x50 read from its top
                // bit down, only RandomAccessIndicator and PCRFlag become true.
                this.DiscontinuityIndicator = this.bs.NextBit();
                this.RandomAccessIndicator = this.bs.NextBit();
                this.ElementaryStreamPriorityIndicator = this.bs.NextBit();
                this.PCRFlag = this.bs.NextBit();
                this.OPCRFlag = this.bs.NextBit();
                this.SplicingPointFlag = this.bs.NextBit();
                this.TransportPrivateDataFlag = this.bs.NextBit();
                this.AdaptationFieldExtensionFlag = this.bs.NextBit();

                if (this.PCRFlag)
                {
                    // The PCR takes 48 bits, or 6 bytes: a 33-bit base, 6 reserved bits that are
                    // discarded, and a 9-bit extension.
                    this.ProgramClockReferenceBase = this.bs.NextBits(33);

                    this.bs.NextBits(6);

                    this.ProgramClockReferenceExtension = this.bs.NextBits(9);

                    // The base counts 90 kHz ticks and the extension counts 27 MHz ticks from 0 to
                    // 299, so base*300+extension gives the clock in 27 MHz units; for example,
                    // base 2 with extension 10 gives 610. Even the largest 33-bit base times 300
                    // stays well inside a long.
                    this.ProgramClockReference = this.ProgramClockReferenceBase*300 + this.ProgramClockReferenceExtension;
                }

                if (this.OPCRFlag)
                {
                    // Uses the same 33+6+9 layout as the PCR, but no combined value is computed
                    // for the OPCR.
                    this.OriginalProgramClockReferenceBase = this.bs.NextBits(33);

                    this.bs.NextBits(6);

                    this.OriginalProgramClockReferenceExtension = this.bs.NextBits(9);
                }

                if (this.SplicingPointFlag)
                {
                    this.SpliceCountdown = this.bs.NextBits(8);
                }

                if (this.TransportPrivateDataFlag)
                {
                    // An 8-bit count, so at most 255 bytes are fetched; the int cast cannot
                    // truncate a value of that size.
                    this.TransportPrivateDataLength = this.bs.NextBits(8);
                    this.PrivateDataByte = this.bs.GetBuffer((int)this.TransportPrivateDataLength);
                }

                // Extension parts are read only inside this block, in the order ItwFlag,
                // PieceWiseRateFlag, SeamlessSpliceFlag.
                if (this.AdaptationFieldExtensionFlag)
                {
                    // Taken before the extension length byte, so the bytes counted as consumed in
                    // the trailing skip include that length byte.
                    var previousPos = this.bs.Position;

                    this.AdaptationFieldExtensionLength = this.bs.NextBits(8);
                    this.ItwFlag = this.bs.NextBit();
                    this.PieceWiseRateFlag = this.bs.NextBit();
                    this.SeamlessSpliceFlag = this.bs.NextBit();
                    // Five reserved bits complete the extension flags byte.
                    this.bs.NextBits(5);

                    if (this.ItwFlag)
                    {
                        // One flag bit plus a 15-bit offset fill exactly two bytes.
                        this.ItwValidFlag = this.bs.NextBit();
                        this.ItwOffset = this.bs.NextBits(15);
                    }

                    if (this.PieceWiseRateFlag)
                    {
                        // Two reserved bits and a 22-bit rate fill three bytes.
                        this.bs.NextBits(2);
                        this.PieceWiseRate = this.bs.NextBits(22);
                    }

                    if (this.SeamlessSpliceFlag)
                    {
                        // The 4-bit type and the top 3 DTS bits fill one byte. Two 15-bit parts
                        // follow, with a set marker bit required after each of the three parts.
                        // The parts are stored separately; (DtsNextAu1 << 30) | (DtsNextAu2 << 15)
                        // | DtsNextAu3 would rebuild the 33-bit value, as
                        // ReadMarkered_33_bit_Value does.
                        this.SpliceType = this.bs.NextBits(4);
                        this.DtsNextAu1 = this.bs.NextBits(3);
                        Precondition.Evaluate(this.bs.NextBit(), "marker bit");
                        this.DtsNextAu2 = this.bs.NextBits(15);
                        Precondition.Evaluate(this.bs.NextBit(), "marker bit");
                        this.DtsNextAu3 = this.bs.NextBits(15);
                        Precondition.Evaluate(this.bs.NextBit(), "marker bit");
                    }

                    // Position differences are treated as byte counts here. For example, with
                    // length 6, previousPos 100 and position 104 after the reads, 6-104+100 = 2
                    // bytes are skipped. If the reads reached or passed the declared end, the
                    // result is zero or negative and the loop skips nothing.
                    var fieldExtLeft = this.AdaptationFieldExtensionLength - this.bs.Position + previousPos;
                    for (int i = 0; i < fieldExtLeft; i++)
                    {
                        this.bs.NextBits(8);
                    }
                }

                // Skips stuffing up to the declared end. For example, with length 10 and startPos
                // 50, reading the flags byte and a PCR moves the position to 57, so 10-57+50 = 3
                // bytes are skipped. A zero or negative result skips nothing.
                var adaptationFieldLeft = this.AdaptationFieldLength - this.bs.Position + startPos;
                for (int i = 0; i < adaptationFieldLeft; i++)
                {
                    this.bs.NextBits(8);
                }
            }
        }
    }
}
