/*
 * Reads one RTP constructor entry from an MP4 stream: a type byte picks the subclass, which then
 * parses its own fields from the same reader, so each successful call moves past one entry.
 */
namespace GarriTor.Container.MP4
{
    public class Mp4RtpConstructorParser
    {
        private readonly MP4StreamReader reader;

        public Mp4RtpConstructorParser(MP4StreamReader reader)
        {
            this.reader = reader;
        }

        public Mp4RtpConstructor Parse()
        {
            // The type byte is consumed here, before Create, so each subclass's Parse starts
            // reading at the entry's second byte.
            var cType = reader.ReadByte();
            var constructor = Create((Mp4RtpConstructorType)cType);
            // An unknown type byte yields null, and only that one byte has been read from the
            // stream.
            if (constructor == null)
                return null;
            constructor.Parse();
            return constructor;
        }

        public Mp4RtpConstructor Create(Mp4RtpConstructorType cType)
        {
            switch (cType)
            {
                case Mp4RtpConstructorType.ImmediateConstructor:
                    return new Mp4RtpImmediateConstructor(reader);
                case Mp4RtpConstructorType.NoopConstructor:
                    return new Mp4RtpNoopConstructor(reader);
                case Mp4RtpConstructorType.SampleConstructor:
                    return new Mp4RtpSampleConstructor(reader);
                case Mp4RtpConstructorType.SampleDescriptionConstructor:
                    return new Mp4RtpSampleDescriptionConstructor(reader);
            }
            return null;
        }
    }
}
