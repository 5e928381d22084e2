/*
 * Base for RTP packet constructors read from an MP4 stream: a subclass reads its own fields
 * through the shared reader in Parse, then ConstructPayload adds its bytes to a payload buffer.
 */
namespace GarriTor.Container.MP4
{
    public abstract class Mp4RtpConstructor
    {

        protected Mp4RtpConstructor(MP4StreamReader reader, Mp4RtpConstructorType cType)
        {
            ConstructorType = cType;
            this.reader = reader;
        }

        protected internal MP4StreamReader reader;

        public Mp4RtpConstructorType ConstructorType { get; private set; }

        public abstract bool Parse();

        public abstract OffsetBuffer<byte> ConstructPayload(Mp4Track referenceTrack, OffsetBuffer<byte> payloadBuffer);

    }
}
