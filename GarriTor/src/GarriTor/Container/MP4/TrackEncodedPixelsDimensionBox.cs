/*
 * Full box holding an encoded pixel width and height, read as raw 32-bit unsigned values with no
 * conversion.
 */
namespace GarriTor.Container.MP4
{
    public class TrackEncodedPixelsDimensionBox : FullBox
    {
        public uint Width;
        public uint Height;

        public TrackEncodedPixelsDimensionBox(Box box)
            : base(box)
        {
            Width = streamReader.ReadUnsignedInt32();
            Height = streamReader.ReadUnsignedInt32();
        }
    }
}
