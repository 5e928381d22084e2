using System;
using System.Linq;
using System.Threading;
using GarriTor.Helpers;
using Xunit;

namespace GarriTor.Tests.Core
{
    public class TrackTests
    {
        [Fact]
        public void TrackCategoryGivesItsDescriptor()
        {
            var audio = new TrackInfo(MediaContentType.Audio) { Codec = Codec.Aac, TrackNumber = 2 };
            Assert.NotNull(audio.Media.As<AudioTrackDescriptor>());
            Assert.Null(audio.Media.As<VideoTrackDescriptor>());
            Assert.IsType<VideoTrackDescriptor>(new TrackInfo(MediaContentType.Video).Media);
            Assert.Equal("TextTrackDescriptor", new TrackInfo(MediaContentType.Text).Media.GetType().Name);
            Assert.Equal("HintTrackDescriptor", new TrackInfo(MediaContentType.Hint).Media.GetType().Name);
            Assert.Null(new TrackInfo(MediaContentType.Dvd).Media);

            var copy = audio.ShallowCopy();
            Assert.Same(audio.Media, copy.Media);
            Assert.Equal(2, copy.TrackNumber);
        }

        [Fact]
        public void DecoderSpecificDataConvertsHexAndBytes()
        {
            var data = new DecoderSpecificData("0142c01e");
            Assert.Equal(new byte[] { 0x01, 0x42, 0xC0, 0x1E }, data.ToBinaryRepresentation(DecoderSpecificDataOutputType.Storage).ExtractArray());
            Assert.Equal("0142C01E", data.ToStringRepresentation(DecoderSpecificDataOutputType.Stream));
            Assert.Equal("0A0B", new DecoderSpecificData(new byte[] { 10, 11 }).ToStringRepresentation(DecoderSpecificDataOutputType.Storage));
        }
    }

    public class InjectableStreamTests
    {
        [Fact]
        public void ReaderGetsWhatTheWriterWrote()
        {
            var data = Enumerable.Range(0, 20000).Select(i => (byte)(i * 7)).ToArray();
            var stream = new InjectableStream();
            var writer = new Thread(() => { stream.Write(data, 0, 12000); stream.WriteWholeBuffer(data.Skip(12000).ToArray()); });
            writer.Start();

            var read = new byte[15001];
            Assert.Equal(15000, stream.Read(read, 0, 15000));
            read[15000] = (byte)stream.ReadByte();
            writer.Join();
            Assert.Equal(data.Take(15001), read);
        }
    }

    public class LookupTests
    {
        [Fact]
        public void CodecCatalogueAndLanguageCodes()
        {
            Assert.True(Codec.H264.IsVideoCodec());
            Assert.False(Codec.H264.IsAudioCodec());
            Assert.True(Codec.AAC.IsAudioCodec());
            Assert.True(Codec.G711U.IsSpeechCodec());
            var speex = Assert.IsType<SpeechCodecCapability>(CodecHelper.Find(Codec.SpeexNb));
            Assert.Equal(new[] { 8000 }, speex.SampleFrequencies);
            Assert.Null(CodecHelper.Find(Codec.Unknown));

            Assert.Equal("EN", LanguageCodes.FindByCode3("ENG").Code2);
            Assert.Equal(GarriTor.Helpers.Language.Language.German, LanguageCodes.FindByCode3("GER").Language);
            Assert.Equal("FI", LanguageCodes.Find(GarriTor.Helpers.Language.Language.Finnish).Code2);
            // Matroska stores lower-case codes; MP4's mdhd packs "eng" as 5575 (ISO/IEC 14496-12).
            Assert.Equal("EN", LanguageCodes.FindByCode3("eng").Code2);
            Assert.Equal("EN", LanguageCodes.FindByCode15Bit(5575).Code2);
            // A language with two rows (FRE, FRA) and a code with several rows (CHI) give a row.
            Assert.Equal("FR", LanguageCodes.Find(GarriTor.Helpers.Language.Language.French).Code2);
            Assert.Equal("ZH", LanguageCodes.FindByCode3("CHI").Code2);
        }
    }

    public class SdpLineTests
    {
        [Fact]
        public void SessionNameAndEmailLines()
        {
            SdpValues.ISdp name = new global::Sdp.SdpSessName("s=Demo");
            Assert.Equal("s=Demo", name.Descr());
            Assert.Equal(8, name.GetSize());
            Assert.Equal(19, new global::Sdp.SdpSessEMail("e=me@host.example").GetSize());
            Assert.Throws<FormatException>(() => new global::Sdp.SdpSessName("e=me@host.example"));
            Assert.Throws<FormatException>(() => new global::Sdp.SdpSessEMail("s=Demo"));
        }
    }
}
