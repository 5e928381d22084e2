using System;
using System.Text;
using GarriTor;
using System.Diagnostics;
#if NET461 || NET462 || NET47
using GarriTor.CommercialAudio;
#endif
using System.ComponentModel;
using System.Runtime.CompilerServices;
namespace GarriTor.Encoder
{
    internal class SpeechAudioEncoder : AAudioEncoderBase
    {
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool disposed = false;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ISpeechEncoder encoder;
        [MethodImpl(MethodImplOptions.NoInlining)]
		public SpeechAudioEncoder(ISpeechEncoder speechEncoderObject, Codec codec, int bitrate)
		{
			encoder = speechEncoderObject;
			encoder.SetCodec(codec);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		~SpeechAudioEncoder()
        {
            Dispose(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public  void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    encoder.Dispose();
                }

                disposed = true;
            }
		}


        [MethodImpl(MethodImplOptions.NoInlining)]
		public override AudioEncoderConfiguration Init(AudioEncoderConfiguration configuration)
        {
            if (encoder.OutputBitrate==0&&configuration.Bitrate!=0)
            {
                encoder.OutputBitrate = configuration.Bitrate;
            }
            configuration.InitializationStatus = encoder.Init() ? CodecOperationStatus.Success : CodecOperationStatus.InitializationFailed;
            return configuration;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public override CodecOperationStatus Transform(MediaBuffer<byte> inputBuffer)
        {
            var result=encoder.EncodeToBuffer(inputBuffer);
            if (result==null)
            {
                return CodecOperationStatus.NullArgumentNotAllowed;
            }
            OutputQueue.Add(result);
            return CodecOperationStatus.Success;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override MediaBuffer<byte> GetDecoderConfigurationInfo()
        {
            throw new NotImplementedException();
        }
    }
}
