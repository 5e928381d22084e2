using System;
using System.IO;

namespace GALVETIX.Audio.Example
{
    /// <summary>
    /// Reads the WAV file given as the first argument (PCM, A-law or u-law), encodes its first
    /// channel to PCMU at 8 kHz, decodes that back to PCM and prints what came out of each step.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: GALVETIX.Audio.Example.exe <file.wav>");
                return 1;
            }
            using (var reader = new AudioReader(File.OpenRead(args[0])))
            {
                Console.WriteLine("{0}: {1} channel(s), read as {2}, {3}", args[0], reader.ChannelCount, reader.Codec, reader.Duration);

                AudioCodecInfo codec = AudioCodecInfo.GetCodec(AudioCodecInfo.C_PCMU_CODEC);
                byte[] encoded = reader.Read(codec);
                Console.WriteLine("{0}: {1} bytes, {2} frames of {3} ms, {4}", codec.FullSipName, encoded.Length,
                    encoded.Length / codec.GetFrameSize(), AudioConfig.FrameSizeMs, codec.GetFrameTime(encoded));

                AudioDecoder decoder = codec.GetDecoder();
                byte[] pcm = decoder.Decode(encoded);
                decoder.Release();
                Console.WriteLine("decoded back: {0} bytes of {1}, {2}", pcm.Length, AudioCodecInfo.PCM8k, AudioCodecInfo.PCM8k.GetFrameTime(pcm));
                return 0;
            }
        }
    }
}
