// Stand-in for the sound devices behind the native MediaSuite wave API (GarriTor.Wave.WaveOutput and
// WaveInput): there is no sound card here. Each lists one device. The output appends what it plays to
// the WAV file WaveOutput.FileName; the input serves, in real time, the WAV file WaveInput.FileName
// converted to the rate it is opened at (nothing when no file is set).
using System;
using System.IO;
using NAudio.Wave;
using NAudio.Wave.SampleProviders;

namespace GarriTor.Devices
{
    public class AudioDeviceInfo
    {
        public AudioDeviceInfo(uint index, string name)
        {
            Index = index;
            Name = name;
        }

        public uint Index { get; private set; }

        public string Name { get; private set; }
    }
}

namespace GarriTor.Wave
{
    using GarriTor.Devices;

    public class WaveOutput : IDisposable
    {
        public static string FileName = Path.Combine(Path.GetTempPath(), "GarriTor.WaveOutput.wav");

        private WaveFileWriter m_writer;

        public AudioDeviceInfo[] Devices
        {
            get { return new[] { new AudioDeviceInfo(0, "WAV file output") }; }
        }

        public void Open(uint deviceIndex, int sampleRate, int channels)
        {
            Close();
            WaveFormat format = new WaveFormat(sampleRate, 16, channels);
            byte[] earlier = new byte[0];
            if (File.Exists(FileName))
            {
                using (WaveFileReader reader = new WaveFileReader(FileName))
                {
                    if (reader.WaveFormat.Equals(format))
                    {
                        earlier = new byte[reader.Length];
                        reader.Read(earlier, 0, earlier.Length);
                    }
                }
            }
            m_writer = new WaveFileWriter(FileName, format);
            m_writer.Write(earlier, 0, earlier.Length);
        }

        public void Write(byte[] data)
        {
            m_writer.Write(data, 0, data.Length);
            m_writer.Flush();
        }

        /// <summary>
        /// Written data is on disk at once, so nothing is ever still playing.
        /// </summary>
        public bool IsPlaying
        {
            get { return false; }
        }

        public void Close()
        {
            if (m_writer != null)
            {
                m_writer.Dispose();
                m_writer = null;
            }
        }

        public void Dispose()
        {
            Close();
        }
    }

    public class WaveInput : IDisposable
    {
        public static string FileName;

        private byte[] m_data = new byte[0];
        private int m_bytesPerSecond;
        private int m_position;
        private DateTime m_openTime;

        public AudioDeviceInfo[] Devices
        {
            get { return new[] { new AudioDeviceInfo(0, "WAV file input") }; }
        }

        public void Open(uint deviceIndex, int sampleRate, int channels)
        {
            m_data = new byte[0];
            if (!string.IsNullOrEmpty(FileName))
            {
                using (WaveFileReader reader = new WaveFileReader(FileName))
                using (MemoryStream ms = new MemoryStream())
                {
                    ISampleProvider samples = reader.ToSampleProvider();
                    if (samples.WaveFormat.Channels == 2 && channels == 1)
                        samples = samples.ToMono();
                    if (samples.WaveFormat.SampleRate != sampleRate)
                        samples = new WdlResamplingSampleProvider(samples, sampleRate);
                    IWaveProvider pcm = samples.ToWaveProvider16();
                    byte[] buffer = new byte[4096];
                    int read;
                    while ((read = pcm.Read(buffer, 0, buffer.Length)) > 0)
                        ms.Write(buffer, 0, read);
                    m_data = ms.ToArray();
                }
            }
            m_bytesPerSecond = sampleRate * 2 * channels;
            m_position = 0;
            m_openTime = DateTime.Now;
        }

        /// <summary>
        /// Bytes recorded since Open and not read yet.
        /// </summary>
        public int BytesAvailable
        {
            get
            {
                long recorded = (long)((DateTime.Now - m_openTime).TotalSeconds * m_bytesPerSecond) / 2 * 2;
                return (int)Math.Min(recorded, m_data.Length) - m_position;
            }
        }

        public byte[] Read(int count)
        {
            count = Math.Max(0, Math.Min(count, m_data.Length - m_position));
            byte[] result = new byte[count];
            Buffer.BlockCopy(m_data, m_position, result, 0, count);
            m_position += count;
            return result;
        }

        public void Close()
        {
            m_data = new byte[0];
            m_position = 0;
        }

        public void Dispose()
        {
            Close();
        }
    }
}
