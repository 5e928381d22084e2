/*
 * Full box holding a production aperture width and height, read as raw 32-bit unsigned values with
 * no conversion.
 */
namespace GarriTor.Container.MP4
{
    class TrackProductionApertureDimensionsBox : FullBox
    {
        public uint Width;
        public uint Height;

        public TrackProductionApertureDimensionsBox(Box box)
            : base(box)
        {
            Width = streamReader.ReadUnsignedInt32();
            Height = streamReader.ReadUnsignedInt32();
        }
    }
}
