/*
 * Full box holding a clean aperture width and height, read as raw 32-bit unsigned values with no
 * conversion.
 */
namespace GarriTor.Container.MP4
{
    public class TrackCleanApertureDimensionsBox : FullBox
    {
        public uint Width;
        public uint Height;

        public TrackCleanApertureDimensionsBox(Box box)
            : base(box)
        {
            Width = streamReader.ReadUnsignedInt32();
            Height = streamReader.ReadUnsignedInt32();
        }
    }
}
