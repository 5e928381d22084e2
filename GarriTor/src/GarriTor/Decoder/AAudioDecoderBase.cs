/*
 * Abstract base for audio decoders. Subclasses implement Init and Transform; decoded buffers go
 * into the shared OutputQueue, as SpeechAudioDecoder does, where callers collect them.
 */
using GarriTor;
using GarriTor.Decoder;
using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;

namespace GarriTor.Decoder
{
    public abstract class AAudioDecoderBase : IAudioDecoderBase
    {
        public MediaBufferCollection<MediaBuffer<byte>> OutputQueue { get; internal set; } = new MediaBufferCollection<MediaBuffer<byte>>();
        public abstract AudioDecoderConfiguration Init(AudioDecoderConfiguration configuration);

        public abstract CodecOperationStatus Transform(MediaBuffer<byte> inputBuffer);
        public abstract void Dispose();
    }
}
