/*
 * Holds the fields of an AAC ADTS fixed header as plain integers; nothing here parses the header
 * or checks any value against its bit width.
 */
namespace GarriTor.Container.MP4
{
    public class AdtsFixedData
    {
        #region Properties

        #region adts_fixed_header( ) {

        public int ChannelConfiguration { get; set; }
        public int Home { get; set; }
        public int Id { get; set; }
        public int Layer { get; set; }
        public int OriginalCopy { get; set; }
        public int PrivateBit { get; set; }
        public int Profile { get; set; }
        public int ProtectionAbsent { get; set; }
        public int SamplingFrequencyIndex { get; set; }

        #endregion
        #endregion
    }
}
