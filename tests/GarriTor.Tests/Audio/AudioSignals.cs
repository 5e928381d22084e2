using System;
using System.IO;
using System.Text;

namespace GarriTor.Tests.Audio
{
    /// <summary>
    /// Test audio: tones, DTMF digits and WAV files, all made here.
    /// </summary>
    internal static class AudioSignals
    {
        private static readonly string Keys = "123A456B789C*0#D";
        private static readonly int[] Rows = { 697, 770, 852, 941 };
        private static readonly int[] Columns = { 1209, 1336, 1477, 1633 };

        public static short[] Tone(int rate, int ms, params int[] frequencies)
        {
            short[] samples = new short[rate * ms / 1000];
            for (int i = 0; i < samples.Length; i++)
            {
                double v = 0;
                foreach (int f in frequencies)
                    v += 8000 * Math.Sin(2 * Math.PI * f * i / rate);
                samples[i] = (short)v;
            }
            return samples;
        }

        /// <summary>
        /// Each digit as 120 ms of its two tones followed by 60 ms of silence.
        /// </summary>
        public static short[] Dtmf(int rate, string digits)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                foreach (char c in digits)
                {
                    int k = Keys.IndexOf(c);
                    Write(ms, Tone(rate, 120, Rows[k / 4], Columns[k % 4]));
                    Write(ms, new short[rate * 60 / 1000]);
                }
                return ToShorts(ms.ToArray());
            }
        }

        public static byte[] Bytes(short[] samples)
        {
            byte[] data = new byte[samples.Length * 2];
            Buffer.BlockCopy(samples, 0, data, 0, data.Length);
            return data;
        }

        public static short[] ToShorts(byte[] data)
        {
            short[] samples = new short[data.Length / 2];
            Buffer.BlockCopy(data, 0, samples, 0, samples.Length * 2);
            return samples;
        }

        public static int Peak(byte[] data)
        {
            int peak = 0;
            foreach (short s in ToShorts(data))
                peak = Math.Max(peak, Math.Abs((int)s));
            return peak;
        }

        public static void Write(Stream stream, short[] samples)
        {
            byte[] data = Bytes(samples);
            stream.Write(data, 0, data.Length);
        }

        /// <summary>
        /// A WAV file of the given format tag (1 PCM, 6 A-law, 7 µ-law) with an extra chunk before
        /// the data.
        /// </summary>
        public static MemoryStream Wav(short format, short channels, int rate, short bits, byte[] data)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms, Encoding.ASCII, true);
            short blockAlign = (short)(channels * bits / 8);
            w.Write(Encoding.ASCII.GetBytes("RIFF"));
            w.Write(4 + 24 + 16 + 8 + data.Length);
            w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
            w.Write(16);
            w.Write(format);
            w.Write(channels);
            w.Write(rate);
            w.Write(rate * blockAlign);
            w.Write(blockAlign);
            w.Write(bits);
            w.Write(Encoding.ASCII.GetBytes("LIST"));
            w.Write(7);
            w.Write(new byte[8]);
            w.Write(Encoding.ASCII.GetBytes("data"));
            w.Write(data.Length);
            w.Write(data);
            ms.Position = 0;
            return ms;
        }

        public static bool WaitFor(Func<bool> condition, int ms = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                System.Threading.Thread.Sleep(10);
            }
            return true;
        }
    }
}
