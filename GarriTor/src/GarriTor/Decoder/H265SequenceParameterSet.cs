/*
 * Holds the decoded values of an H.265 sequence parameter set as plain fields behind properties,
 * with no parsing or checking of its own. Code in the same assembly fills it through the internal
 * setters, and readers then use the getters. Most fields keep syntax elements in their coded
 * offset form, so readers must compute sizes such as bit depths and block sizes themselves. The
 * constructor prepares three per-sub-layer arrays that are later written by index.
 */
using System.ComponentModel;
using System.Diagnostics;

namespace GarriTor.Decoder
{
    public class H265SequenceParameterSet : H265ProfileTierBase
    {
        #region variables
        /// <summary>
        /// Each backing field is hidden from IntelliSense and from debugger variable windows, so
        /// tools show only the matching public property instead of each value twice. The chroma bit
        /// depth is this value plus 8, so a stored 2 means 10-bit chroma samples.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long bitDepthChromaMinus8;
        /// <summary>
        /// Luma bit depth is this value plus 8: 0 gives 8-bit and 2 gives 10-bit.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long bitDepthLumaMinus8;
        /// <summary>
        /// In H.265, 0 is monochrome, 1 is 4:2:0, 2 is 4:2:2 and 3 is 4:4:4. The subsampling it
        /// implies also scales the conformance window offsets.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long chromaFormatIdc;
        /// <summary>
        /// The four window offsets matter only when the conformance window flag is true, and they
        /// stay 0 unless set. Per the standard they count in chroma units, so a 4:2:0 picture coded
        /// 1920 by 1088 with a bottom offset of 4 displays as 1920 by 1080 (1088 - 2*4).
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long conformanceWindowBottomOffset;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool conformanceWindowFlag;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long conformanceWindowLeftOffset;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long conformanceWindowRightOffset;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long conformanceWindowTopOffset;
        /// <summary>
        /// MaxPicOrderCntLsb is 2 to the power of this value plus 4. A value of 4 gives 2^8 = 256,
        /// so picture order count LSBs wrap every 256 pictures.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long log2MaxPicOrderCntLsbMinus4;
        /// <summary>
        /// The number of temporal sub-layers is this value plus 1, which gives the highest index a
        /// reader should use in the three per-sub-layer arrays.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long maxSubLayersMinus1;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long picHeightInLumaSamples;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long picWidthInLumaSamples;
        /// <summary>
        /// This flag is relevant only when ChromaFormatIdc is 3. When it is true, the three colour
        /// planes are coded separately as monochrome pictures.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool separateColorFlag;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long sequenceParameterSetId;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool subLayerOrderingInfoPresentFlag;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool temporalIdNestingFlag;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long videoParameterSetId;
        /// <summary>
        /// The three arrays are indexed by sub-layer, with one entry per sub-layer. The decoded
        /// picture buffer size for a sub-layer is the stored value plus 1.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long[] maxDecoderPicBufferingMinus1;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long[] maxNumReorderPics;
        /// <summary>
        /// A stored 0 means no latency limit. Otherwise the limit in pictures is MaxNumReorderPics
        /// plus this value minus 1, so 2 reorder pictures and a value of 5 give 6.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long[] maxLatencyIncreasePlus1;
        /// <summary>
        /// The minimum luma coding block is 2^(this+3) samples, and the coding tree block is that
        /// size shifted left by Log2DiffMaxMinLumaCodingBlockSize. Values 0 and 3 give 8 and 64
        /// samples.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long log2MinLumaCodingBlockSizeMinus3;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long log2DiffMaxMinLumaCodingBlockSize;
        /// <summary>
        /// Transform sizes follow the same pattern with a base exponent of 2. Values 0 and 3 give
        /// transform blocks from 4 to 32 samples.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long log2MinTransformBlockSizeMinus2;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long log2DiffMaxMinTransformBlockSize;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long maxTransformHierarchyDepthInter;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long maxTransformHierarchyDepthIntra;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool scalingListEnabledFlag;
        /// <summary>
        /// This flag is meaningful only when ScalingListEnabledFlag is true.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool scalingListDataPresentFlag;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool ampEnabledFlag;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool sampleAdaptiveOffsetEnabledFlag;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool pcmEnabledFlag;
        /// <summary>
        /// The PCM fields matter only when PcmEnabledFlag is true. PCM bit depth is the stored
        /// value plus 1, so 7 means 8-bit PCM luma samples.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long pcmSampleBitDepthLumaMinus1;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long pcmSampleBitDepthChromaMinus1;
        /// <summary>
        /// The PCM block range uses the same scheme as coding blocks. The minimum is 2^(this+3) and
        /// the maximum is that shifted left by the diff, so 0 and 2 give 8 to 32 samples.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long log2MinPcmLumaCodingBlockSizeMinus3;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long log2DiffMaxMinPcmLumaCodingBlockSize;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool pcmLoopFilterDisabledFlag;
        /// <summary>
        /// Only the count of short-term reference picture sets is stored. No member of this class
        /// holds the sets themselves.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long numShortTermRefPicSets;
        #endregion
        #region constructor
        /// <summary>
        /// Each array gets 32 zeroed entries, so any sub-layer index from 0 to 31 is in range and
        /// an unfilled entry reads as 0 rather than null.
        /// </summary>
        public H265SequenceParameterSet() { MaxDecoderPicBufferingMinus1 = new long[32]; MaxNumReorderPics = new long[32]; MaxLatencyIncreasePlus1 = new long[32]; }
        #endregion
        #region get/set reference
        /// <summary>
        /// The getters are public but most setters are internal, so only code in this assembly can
        /// fill the fields, and callers elsewhere get a read-only view.
        /// </summary>
        public long BitDepthChromaMinus8 { get => bitDepthChromaMinus8; internal set => bitDepthChromaMinus8 = value; }
        public long BitDepthLumaMinus8 { get => bitDepthLumaMinus8; internal set => bitDepthLumaMinus8 = value; }
        public long ChromaFormatIdc { get => chromaFormatIdc; internal set => chromaFormatIdc = value; }
        public long ConformanceWindowBottomOffset { get => conformanceWindowBottomOffset; internal set => conformanceWindowBottomOffset = value; }
        public bool ConformanceWindowFlag { get => conformanceWindowFlag; internal set => conformanceWindowFlag = value; }
        public long ConformanceWindowLeftOffset { get => conformanceWindowLeftOffset; internal set => conformanceWindowLeftOffset = value; }
        public long ConformanceWindowRightOffset { get => conformanceWindowRightOffset; internal set => conformanceWindowRightOffset = value; }
        public long ConformanceWindowTopOffset { get => conformanceWindowTopOffset; internal set => conformanceWindowTopOffset = value; }
        public long Log2MaxPicOrderCntLsbMinus4 { get => log2MaxPicOrderCntLsbMinus4; internal set => log2MaxPicOrderCntLsbMinus4 = value; }
        public long MaxSubLayersMinus1 { get => maxSubLayersMinus1; internal set => maxSubLayersMinus1 = value; }
        public long PicHeightInLumaSamples { get => picHeightInLumaSamples; internal set => picHeightInLumaSamples = value; }
        public long PicWidthInLumaSamples { get => picWidthInLumaSamples; internal set => picWidthInLumaSamples = value; }
        public bool SeparateColorFlag { get => separateColorFlag; internal set => separateColorFlag = value; }
        public long SequenceParameterSetId { get => sequenceParameterSetId; internal set => sequenceParameterSetId = value; }
        public bool SubLayerOrderingInfoPresentFlag { get => subLayerOrderingInfoPresentFlag; internal set => subLayerOrderingInfoPresentFlag = value; }
        public bool TemporalIdNestingFlag { get => temporalIdNestingFlag; internal set => temporalIdNestingFlag = value; }
        public long VideoParameterSetId { get => videoParameterSetId; internal set => videoParameterSetId = value; }
        /// <summary>
        /// Unlike the scalar properties, the three array properties have public setters. Assigning
        /// one replaces the 32-entry array, and the new array's length then bounds the valid
        /// sub-layer indexes. The getter returns the array itself, so writing to its elements
        /// changes this object.
        /// </summary>
        public long[] MaxDecoderPicBufferingMinus1 { get => maxDecoderPicBufferingMinus1; set => maxDecoderPicBufferingMinus1 = value; }
        public long[] MaxNumReorderPics { get => maxNumReorderPics; set => maxNumReorderPics = value; }
        public long[] MaxLatencyIncreasePlus1 { get => maxLatencyIncreasePlus1; set => maxLatencyIncreasePlus1 = value; }
        public long Log2MinLumaCodingBlockSizeMinus3 { get => log2MinLumaCodingBlockSizeMinus3; internal set => log2MinLumaCodingBlockSizeMinus3 = value; }
        public long Log2DiffMaxMinLumaCodingBlockSize { get => log2DiffMaxMinLumaCodingBlockSize; internal set => log2DiffMaxMinLumaCodingBlockSize = value; }
        public long Log2MinTransformBlockSizeMinus2 { get => log2MinTransformBlockSizeMinus2; internal set => log2MinTransformBlockSizeMinus2 = value; }
        public long Log2DiffMaxMinTransformBlockSize { get => log2DiffMaxMinTransformBlockSize; internal set => log2DiffMaxMinTransformBlockSize = value; }
        public long MaxTransformHierarchyDepthInter { get => maxTransformHierarchyDepthInter; internal set => maxTransformHierarchyDepthInter = value; }
        public long MaxTransformHierarchyDepthIntra { get => maxTransformHierarchyDepthIntra; internal set => maxTransformHierarchyDepthIntra = value; }
        public bool ScalingListEnabledFlag { get => scalingListEnabledFlag; internal set => scalingListEnabledFlag = value; }
        public bool ScalingListDataPresentFlag { get => scalingListDataPresentFlag; internal set => scalingListDataPresentFlag = value; }
        public bool AmpEnabledFlag { get => ampEnabledFlag; internal set => ampEnabledFlag = value; }
        public bool SampleAdaptiveOffsetEnabledFlag { get => sampleAdaptiveOffsetEnabledFlag; internal set => sampleAdaptiveOffsetEnabledFlag = value; }
        /// <summary>
        /// When this is false, the other PCM properties keep whatever they hold, 0 by default, and
        /// should not be used.
        /// </summary>
        public bool PcmEnabledFlag { get => pcmEnabledFlag; internal set => pcmEnabledFlag = value; }
        public long PcmSampleBitDepthLumaMinus1 { get => pcmSampleBitDepthLumaMinus1; internal set => pcmSampleBitDepthLumaMinus1 = value; }
        public long PcmSampleBitDepthChromaMinus1 { get => pcmSampleBitDepthChromaMinus1; internal set => pcmSampleBitDepthChromaMinus1 = value; }
        public long Log2MinPcmLumaCodingBlockSizeMinus3 { get => log2MinPcmLumaCodingBlockSizeMinus3; internal set => log2MinPcmLumaCodingBlockSizeMinus3 = value; }
        public long Log2DiffMaxMinPcmLumaCodingBlockSize { get => log2DiffMaxMinPcmLumaCodingBlockSize; internal set => log2DiffMaxMinPcmLumaCodingBlockSize = value; }
        public bool PcmLoopFilterDisabledFlag { get => pcmLoopFilterDisabledFlag; internal set => pcmLoopFilterDisabledFlag = value; }
        /// <summary>
        /// The count is stored as coded, so 0 means the sequence carries no short-term reference
        /// picture sets.
        /// </summary>
        public long NumShortTermRefPicSets { get => numShortTermRefPicSets; internal set => numShortTermRefPicSets = value; }
        #endregion
    }
}
