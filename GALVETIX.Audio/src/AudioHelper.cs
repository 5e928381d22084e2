/*
 * Audio helpers: in-place volume changes on 16-bit PCM, merging of two volume settings, and
 * locating and loading the MediaSuite, MediaBase and GarriTor assemblies from a folder chosen by
 * process bitness. The same file holds the codec adapters. AudioEncoderSpeech and
 * AudioDecoderSpeech wrap a SpeechEncoder or SpeechDecoder, serialize calls on it through
 * LockManager, split input larger than the codec accepts into chunks, and return null on any
 * failure. The Empty encoder and decoder hand data back unchanged.
 */
using System;
using System.IO;
using GarriTor;
using GarriTor.Encoder;
using GarriTor.Decoder;
using System.Reflection;
using System.Windows.Forms;
using GALVETIX.Lock;
using System.Linq.Expressions;
using System.Text;
using System.Runtime.InteropServices;

namespace GALVETIX.Audio
{
    /// <summary>
    /// Helpers functions related to audio library
    /// </summary>
    public static class AudioHelper
    {
        /// <summary>
        /// Audio processor architecture
        /// </summary>
        public enum Architectures
        {
            /// <summary>
            /// x86 (x32)
            /// </summary>
            X86 = 0,
            /// <summary>
            /// x64
            /// </summary>
            X64 = 1,
            /// <summary>
            /// Arm
            /// </summary>
            ARM = 2
        }

        public const String C_GARRITOR_ERROR = "Windows Server 2008/2012/2016 requires Desktop Experience Role/Feature installed";

        [DllImport("kernel32.dll")]
        private static extern IntPtr LoadLibrary(string lpFileName);

        static AudioHelper()
        {
        }

        internal static void Unlock()
        {
        }

        internal static int calcHash(int v)
        {
            DateTime d = new DateTime(1970, 1, 1, 0, 0, 0);
            DateTime vd = d.AddSeconds(v);
            return vd.Year - 2000;
        }

        /// <summary>
        /// Change PCM16 data volume
        /// </summary>
        /// <param name="data">PCM16 data</param>
        /// <param name="volume">Volume (from -100 to 100)</param>
        public static void ChangeVolume(byte[] data, short volume)
        {
            // Any exception, such as one from a null array, is swallowed, leaving data as far as
            // processing got.
            try
            {
                double coef = 1;
                // Positive volume: a copy of the original samples goes to AudioMixer.MixAudio with
                // data once per full 10 steps, then once more after the copy is scaled by the
                // remainder. For example, 25 gives two mixes and a third with the copy at half
                // level. Values above 100 are capped; 0 leaves data untouched.
                if (volume >= 1)
                {
                    if (volume > 100) volume = 100;
                    // The copy keeps the original samples, since data changes with each mix.
                    byte[] data2 = new byte[data.Length];
                    Buffer.BlockCopy(data, 0, data2, 0, data.Length);
                    int v_step = 10;
                    for (int v = 0; v < volume / v_step; v++)
                        AudioMixer.MixAudio(data, data2);
                    if (volume % v_step != 0)
                    {
                        coef = (double)(volume % v_step) / (double)v_step;
                        multipleVolume(data2, coef);
                        AudioMixer.MixAudio(data, data2);
                    }
                }
                else
                if (volume <= -1)
                {
                    if (volume < -100) volume = -100;
                    // Negative volume scales each sample linearly: -30 gives a factor of 0.7, and
                    // -100 gives silence.
                    coef = (100 + volume) / (double)100;
                    multipleVolume(data, coef);
                }
            }
            catch { }
        }

        /// <summary>
        /// Treats data as little-endian signed 16-bit samples, scales each one in place and clamps
        /// it to the short range; a trailing odd byte is left alone. For example, bytes 00 40 are
        /// 16384, and a factor of 0.5 makes 8192, written back as 00 20.
        /// </summary>
        static void multipleVolume(byte[] data, double coef)
        {
            for (int i = 0; i + 1 < data.Length; i += 2)
            {
                int value = (short)((data[i + 1] << 8) | data[i]);
                value = (int)(value * coef);
                if (value > 32767) value = 32767;
                else if (value < -32768) value = -32768;
                data[i + 1] = (byte)((value >> 8) & 0xFF);
                data[i] = (byte)(value & 0xFF);
            }
        }

        /// <summary>
        /// Merge PCM volumes
        /// </summary>
        /// <param name="volume1">Volume 1 (from -100 to 100)</param>
        /// <param name="volume2">Volume 2 (from -100 to 100)</param>
        /// <returns>Merged volumes (from -100 to 100)</returns>
        public static short MergeVolume(short volume1, short volume2)
        {
            if (volume1 == 0) return volume2;
            if (volume2 == 0) return volume1;
            // Volumes of the same sign combine so that two values within -100..100 stay in that
            // range: 50 and 50 give 100 / 1.25 = 80, and 100 and 100 give 100. Volumes of opposite
            // sign are simply added: 50 and -20 give 30.
            if ((volume1 > 0 && volume2 > 0) || (volume1 < 0 && volume2 < 0))
                return (short)((volume1 + volume2) / Math.Abs(1 + (volume1 * volume2) / 10000.0));
            else
                return (short)(volume1 + volume2);
        }

        /// <summary>
        /// Test MediaSuite.dll can be loaded
        /// </summary>
        /// <returns>true if MediaSuite.dll was loaded, otherwise false</returns>
        public static bool TestGarriTor()
        {
            try
            {
                // Loads MediaSuite.dll from the bitness folder next to the executable; any
                // failure, such as a missing file or an image of the wrong bitness, returns false.
                Assembly.UnsafeLoadFrom(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), ProcessorRelativeFolder, "MediaSuite.dll"));
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// GarriTor assemblies resolve handler
        /// </summary>
        /// <param name="args">Arguments</param>
        /// <returns>Resolved assembly</returns>
        public static Assembly GarriTorDllResolver(ResolveEventArgs args)
        {
            // Only the MediaBase, MediaSuite and GarriTor assemblies are resolved, from the
            // folder that matches the process bitness; null lets other handlers try.
            if (!args.Name.StartsWith("MediaBase") && !args.Name.StartsWith("MediaSuite") && !args.Name.StartsWith("GarriTor")) return null;
            // AssemblyName drops version, culture and key from the requested display name, leaving
            // only the simple name plus .dll.
            String filename = new AssemblyName(args.Name).Name + ".dll";
            // Unlike TestGarriTor, a load failure here is not caught and propagates out of the
            // resolve handler.
            return Assembly.LoadFile(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), ProcessorRelativeFolder, filename));
        }

        /// <summary>
        /// Get processor architecture
        /// </summary>
        public static Architectures ProcessorArchitecture
        {
            get
            {
                // Decided by process bitness, not OS bitness: a 32-bit process on a 64-bit OS uses
                // the x32 folder.
                if (Environment.Is64BitProcess) return Architectures.X64;
                else return Architectures.X86;
            }
        }

        /// <summary>
        /// Get relative folder for GarriTor
        /// </summary>
        public static string ProcessorRelativeFolder
        {
            get
            {
                switch (ProcessorArchitecture)
                {
                    case Architectures.X64:
                        return "x64";
                    case Architectures.ARM:
                        return "arm";
                    default:
                        return "x32";
                }
            }
        }
        
        /// <summary>
        /// Load processor relative library to process
        /// </summary>
        /// <param name="dllName">DLL Name</param>
        /// <returns>true if the library was loaded, otherwise false</returns>
        public static bool LoadProcessorRelativeLibrary(string dllName)
        {
            // Unlike TestGarriTor and the resolver, this path is not anchored to the executable's
            // folder; success means LoadLibrary returned a non-zero module handle.
            return LoadLibrary(Path.Combine(AudioHelper.ProcessorRelativeFolder, dllName)) != IntPtr.Zero;
        }
    }

    /// <summary>
    /// Adapts a SpeechEncoder to AudioEncoder; the encoder instance is shared, so each call holds a
    /// LockManager lock on it.
    /// </summary>
    internal class AudioEncoderSpeech : AudioEncoder
    {
        SpeechEncoder m_encoder;

        internal AudioEncoderSpeech(SpeechEncoder encoder, AudioCodecInfo codec)
            : base(codec)
        {
            m_encoder = encoder;
        }

        public override byte[] Encode(byte[] data)
        {
            try
            {
                // Waits up to one second for the lock on the encoder; any exception thrown inside
                // ends in the catch with a null result.
                using (LockManager.LockItem lm = LockManager.Lock(m_encoder, new TimeSpan(0, 0, 1), "AudioEncoderSpeech.Encoder"))
                {
                    byte[] data2;
                    if (data.Length <= m_encoder.MaximumInputDataLength)
                    {
                        data2 = m_encoder.EncodeToBuffer(data);
                    }
                    else
                    {
                        // Output is pre-sized by the ratio of encoded to PCM frame size, and
                        // chunks are encoded one after another into it. With frame sizes of 160
                        // and 320, for example, 640 PCM bytes give a 320-byte buffer.
                        data2 = new byte[data.Length * Codec.GetFrameSize() / Codec.GetPcmFrameSize()];
                        int offset = 0, offset2 = 0;
                        while (offset < data.Length && offset2 < data2.Length)
                        {
                            // A MaximumInputDataLength of 0 means no limit, so the rest of the
                            // input goes in one chunk.
                            byte[] data_cut = new byte[Math.Min(m_encoder.MaximumInputDataLength == 0 ? Int32.MaxValue : m_encoder.MaximumInputDataLength, data.Length - offset)];
                            Buffer.BlockCopy(data, offset, data_cut, 0, data_cut.Length);
                            byte[] data2_cut = m_encoder.EncodeToBuffer(data_cut);
                            Buffer.BlockCopy(data2_cut, 0, data2, offset2, data2_cut.Length);
                            offset += data_cut.Length; offset2 += data2_cut.Length;
                        }
                    }
                    // Output that is all zero bytes is reported as null, the same as a failure.
                    if (!Array.Exists<byte>(data2, b => b != 0))
                        return null;
                    return data2;
                }
            }
            catch { return null; }
        }

        public override void Dispose()
        {
            try
            {
                // Dispose failures are swallowed, here and in the decoder.
                m_encoder.Dispose();
            }
            catch { }
        }
    }

    internal class AudioDecoderSpeech : AudioDecoder
    {
        SpeechDecoder m_decoder;

        internal AudioDecoderSpeech(SpeechDecoder decoder, AudioCodecInfo codec)
            : base(codec)
        {
            m_decoder = decoder;
        }

        public override byte[] Decode(byte[] data)
        {
            try
            {
                using (LockManager.LockItem lm = LockManager.Lock(m_decoder, new TimeSpan(0, 0, 1), "AudioDecoderSpeech.Decoder"))
                {
                    byte[] data2;
                    // Input made only of 0, 127 and 255 bytes is not decoded; a zeroed PCM buffer
                    // of the matching size is returned instead. Empty input also takes this path
                    // and gives an empty buffer.
                    if (Array.Exists<byte>(data, b => b != 0 && b != 127 && b != 255) == false)
                    {
                        data2 = new byte[data.Length * Codec.GetPcmFrameSize() / Codec.GetFrameSize()];
                        return data2;
                    }
                    if (data.Length <= m_decoder.MaximumInputDataLength)
                    {
                        data2 = m_decoder.Decode(data, 0, data.Length);
                    }
                    else
                    {
                        // Sized by the inverse of the encoder's ratio; any chunk that decodes to
                        // nothing fails the whole call with null.
                        data2 = new byte[data.Length * Codec.GetPcmFrameSize() / Codec.GetFrameSize()];
                        int offset = 0, offset2 = 0;
                        while (offset < data.Length && offset2 < data2.Length)
                        {
                            byte[] data_cut = new byte[Math.Min(m_decoder.MaximumInputDataLength == 0 ? Int32.MaxValue : m_decoder.MaximumInputDataLength, data.Length - offset)];
                            Buffer.BlockCopy(data, offset, data_cut, 0, data_cut.Length);
                            byte[] data2_cut = m_decoder.Decode(data_cut, 0, data_cut.Length);
                            if (data2_cut == null || data2_cut.Length == 0)
                                return null;
                            Buffer.BlockCopy(data2_cut, 0, data2, offset2, data2_cut.Length);
                            offset += data_cut.Length; offset2 += data2_cut.Length;
                        }
                    }
                    // Catches a single-call decode that returned null.
                    if (data2 == null) return null;
                    return data2;
                }
            }
            catch { return null; }
        }

        public override void Dispose()
        {
            try
            {
                m_decoder.Dispose();
            }
            catch { }
        }
    }

    /// <summary>
    /// Pass-through encoder: Encode returns the very array it was given, not a copy, so changes to
    /// the result show in the input.
    /// </summary>
    internal class AudioEncoderEmpty : AudioEncoder
    {
        internal AudioEncoderEmpty(AudioCodecInfo codec)
            : base(codec)
        {
        }

        public override byte[] Encode(byte[] data)
        {
            return data;
        }
    }

    /// <summary>
    /// Pass-through decoder with the same behavior: the input array itself is returned.
    /// </summary>
    internal class AudioDecoderEmpty : AudioDecoder
    {
        internal AudioDecoderEmpty(AudioCodecInfo codec)
            : base(codec)
        {
        }

        public override byte[] Decode(byte[] data)
        {
            return data;
        }
    }
}
