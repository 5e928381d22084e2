/*
 * Reads one unsigned 32-bit value, MfraSize, right after the full box header.
 */
namespace GarriTor.MP4Toolkit
{
    public class MovieFragmentRandomAccessOffsetBox : FullBox
    {
        public uint MfraSize;

        public MovieFragmentRandomAccessOffsetBox(Box box)
            : base(box)
        {
            MfraSize = reader.ReadUint();
        }
    }
}
