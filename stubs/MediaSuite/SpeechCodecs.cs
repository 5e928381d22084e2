// Stand-in for the native MediaSuite speech codecs (G.729, Speex, AMR) and the native DTMF detector.
// The native library is not available here: Init reports false, and coding or detecting throws.
using System;
using System.Collections.Generic;

namespace GarriTor.Encoder
{
    public class SpeechEncoder : ISpeechEncoder
    {
        private Codec codec;

        public int InputBitsPerSample { get; set; }
        public int InputChannels { get; set; }
        public int InputSampleRate { get; set; }
        public int MaximumInputDataLength { get; set; }
        public int OutputBitrate { get; set; }
        public int PayloadType { get; set; }

        public void SetCodec(Codec codec) { this.codec = codec; }
        public Codec GetCodec() { return codec; }
        public bool Init() { return false; }

        public MediaBuffer<byte> EncodeToBuffer(MediaBuffer<byte> input)
        {
            throw new InvalidOperationException("The native " + codec + " encoder is not available.");
        }

        public byte[] EncodeToBuffer(byte[] input)
        {
            throw new InvalidOperationException("The native " + codec + " encoder is not available.");
        }

        public void Dispose() { }
    }
}

namespace GarriTor.Decoder
{
    public class SpeechDecoder : ISpeechDecoder
    {
        private Codec codec;

        public int Bitrate { get; set; }
        public int MaximumInputDataLength { get; set; }
        public SpeechStreamType StreamType { get; set; }

        public void SetCodec(Codec codec) { this.codec = codec; }
        public bool Init() { return false; }

        public OffsetBuffer<byte> Decode(OffsetBuffer<byte> input)
        {
            throw new InvalidOperationException("The native " + codec + " decoder is not available.");
        }

        public byte[] Decode(byte[] data, int offset, int count)
        {
            throw new InvalidOperationException("The native " + codec + " decoder is not available.");
        }

        public void Dispose() { }
    }
}

namespace GarriTor.Signals
{
    public class DTMFDetector : IDisposable
    {
        public int SampleFrequency { get; set; }
        public bool Init() { return false; }

        public IList<DTMFDetectorTone> Detect(byte[] data)
        {
            throw new InvalidOperationException("The native DTMF detector is not available.");
        }

        public void Dispose() { }
    }
}
