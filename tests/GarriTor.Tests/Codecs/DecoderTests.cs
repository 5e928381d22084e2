using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using GarriTor.Decoder;
using GarriTor.Encoder;
using Xunit;

namespace GarriTor.Tests.Codecs
{
    public class DecoderTests
    {
        [Fact]
        public void JpegDecodesToAnRgbPictureWithTheInputTiming()
        {
            var jpeg = new MemoryStream();
            using (var bitmap = new Bitmap(101, 40, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    g.Clear(Color.Red);
                bitmap.Save(jpeg, ImageFormat.Jpeg);
            }
            var decoder = new JPegDecoder();
            Assert.Equal(CodecOperationStatus.Success, decoder.Init(new JPegDecoderConfiguration()).InitializationStatus);

            var input = new MediaBuffer<byte>(new OffsetBuffer<byte>(jpeg.ToArray()), TimeSpan.FromSeconds(3), TimeSpan.FromSeconds(4));
            Assert.Equal(CodecOperationStatus.Success, decoder.Transform(input));
            var picture = (PictureMediaBuffer)decoder.OutputQueue.Take();
            Assert.Equal(101, picture.Width);
            Assert.Equal(40, picture.Height);
            Assert.Equal(304, picture.Stride);
            Assert.Equal(TimeSpan.FromSeconds(3), picture.StartTime);
            // Red in BGR order, within JPEG's rounding.
            Assert.InRange(picture.Buffer.Array[2], 240, 255);
            Assert.InRange(picture.Buffer.Array[0], 0, 15);

            Assert.Equal(CodecOperationStatus.Failed, decoder.Transform(new MediaBuffer<byte>(new OffsetBuffer<byte>(new byte[] { 1, 2, 3 }))));
            Assert.Equal(0, decoder.OutputQueue.Count);
        }

        [Fact]
        public void NullDecoderPassesFramesThrough()
        {
            var decoder = new NullVideoDecoder();
            Assert.Equal(CodecOperationStatus.Success, decoder.Init(new H264VideoDecoderConfiguration()).InitializationStatus);
            var frame = new MediaBuffer<byte>(new OffsetBuffer<byte>(new byte[] { 0, 0, 1, 0x65 }));
            Assert.Equal(CodecOperationStatus.Success, decoder.Transform(frame));
            Assert.Same(frame, decoder.OutputQueue.Take());
            Assert.Equal(CodecOperationStatus.NullArgumentNotAllowed, decoder.Transform(null));
        }

        [Fact]
        public void SpeechTransformsReachTheNativeCodecs()
        {
            Type encoderType = typeof(AAudioEncoderBase).Assembly.GetType("GarriTor.Encoder.SpeechAudioEncoder");
            var encoder = (AAudioEncoderBase)Activator.CreateInstance(encoderType, new object[] { new SpeechEncoder(), Codec.G729A, 8000 });
            AudioEncoderConfiguration config = encoder.Init(new CommonAudioEncoderConfiguration(Codec.G729A) { Bitrate = 8000 });
            Assert.Equal(CodecOperationStatus.InitializationFailed, config.InitializationStatus);
            Assert.Throws<InvalidOperationException>(() => encoder.Transform(new MediaBuffer<byte>(new OffsetBuffer<byte>(320))));

            Type decoderType = typeof(AAudioDecoderBase).Assembly.GetType("GarriTor.Decoder.SpeechAudioDecoder");
            var speech = new SpeechDecoder();
            var decoder = (AAudioDecoderBase)Activator.CreateInstance(decoderType, new object[] { speech, Codec.Amrnb, 0 });
            Assert.Equal(SpeechStreamType.StorageFormat, speech.StreamType);
            Assert.Equal(CodecOperationStatus.Failed, decoder.Init(new CommonAudioDecoderConfiguration { Bitrate = 12200 }).InitializationStatus);
            Assert.Equal(12200, speech.Bitrate);
            Assert.Throws<InvalidOperationException>(() => decoder.Transform(new MediaBuffer<byte>(new OffsetBuffer<byte>(32))));
        }
    }
}
