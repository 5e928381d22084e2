/*
 * Plain holder for four QuickTime sound description size fields, with no reading logic.
 */
namespace GarriTor.Container.MP4
{
    public class QtSoundDescriptionV1
    {
        public uint BytesPerFrame;
        public uint BytesPerPacket;
        public uint BytesPerSample;
        public uint SamplesPerPacket;
    }
}
