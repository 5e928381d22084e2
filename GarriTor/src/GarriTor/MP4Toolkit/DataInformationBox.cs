namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// ISO/IEC 14496 -> 1 (Systems) -> Box ID: dinf
    /// </summary>
    public class DataInformationBox : Box
    {
        /// <summary>
        /// Adds no fields of its own beyond what Box keeps.
        /// </summary>
        public DataInformationBox(Box box)
            : base(box)
        { }

        public DataInformationBox()
            : base(BoxType.dinf)
        { }
    }
}
