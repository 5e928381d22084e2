/*
 * Holds the per-frame ADTS variable header fields as plain integers; nothing here parses them or
 * limits them to their bit widths.
 */
namespace GarriTor.Container.MP4
{
    public class AdtsVarData
    {
        #region Properties

        #region adts_variable_header( ) {

        public int AacFrameLength { get; set; }
        public int AdtsBufferFullness { get; set; }
        public int CopyrightIdentificationBit { get; set; }
        public int CopyrightIdentificationStart { get; set; }
        public int NoRawDataBlocksInFrame { get; set; }

        #endregion
        #endregion
    }
}
