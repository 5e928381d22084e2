/*
 * Holds the parsed fields of an H.265 video parameter set, with every per-index array preallocated
 * by the constructor so callers can fill entries directly.
 */
namespace GarriTor.Decoder
{
    public class H265VideoParameterSet : H265ProfileTierBase
    {
        public long MaxLayersMinus1 { get; internal set; }

        public long VideoParameterSetId { get; set; }

        public long MaxSubLayersMinus1 { get; set; }

        public bool TemporalIdNestingFlag { get; set; }

        public bool SubLayerOrderingInfoPresentFlag { get; set; }

        /// <summary>
        /// Indexed by sub-layer, alongside MaxNumReorderPics and MaxLatencyIncreasePlus1.
        /// </summary>
        public long[] MaxDecoderPicBufferingMinus1 { get; set; }

        public long[] MaxNumReorderPics { get; set; }

        public long[] MaxLatencyIncreasePlus1 { get; set; }

        public long MaxLayerId { get; internal set; }

        public long NumLayerSetsMinus1 { get; internal set; }

        /// <summary>
        /// The outer index selects a layer set and the inner index a layer id.
        /// </summary>
        public bool[][] LayerIdIncludedFlag { get; set; }

        public bool TimingInfoPresentFlag { get; internal set; }

        public long NumUnitsInTick { get; internal set; }

        public long TimeScale { get; internal set; }

        public bool PocProportionalToTimingFlag { get; internal set; }

        public long NumTicksPocDiffOneMinus1 { get; set; }

        public long NumHrdParameters { get; internal set; }

        public bool ExtensionFlag { get; internal set; }

        public H265VideoParameterSet()
        {
            // Every array gets a fixed 32 entries, so writing index 32 or above throws
            // IndexOutOfRangeException.
            MaxDecoderPicBufferingMinus1 = new long[32];
            MaxNumReorderPics = new long[32];
            MaxLatencyIncreasePlus1 = new long[32];
            LayerIdIncludedFlag = new bool[32][];

            // Allocating each row means any LayerIdIncludedFlag[i][j] below 32 can be set without
            // a null check, and unset entries read false.
            for (int i = 0; i < 32; i++)
            {
                LayerIdIncludedFlag[i] = new bool[32];
            }
        }
    }
}
