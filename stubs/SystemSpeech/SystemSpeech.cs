// Stand-in for System.Speech (the Windows speech engine), which Mono lacks. It hands the speaking on
// to the espeak-ng program (Debian package espeak-ng), whose one voice it lists as "espeak-ng";
// without that program no voice is installed and Speak fails.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using NAudio.Wave;
using NAudio.Wave.SampleProviders;

namespace System.Speech.AudioFormat
{
    public enum EncodingFormat
    {
        Pcm,
        ULaw,
        ALaw
    }

    public class SpeechAudioFormatInfo
    {
        public SpeechAudioFormatInfo(EncodingFormat encodingFormat, int samplesPerSecond, int bitsPerSample, int channelCount, int averageBytesPerSecond, int blockAlign, byte[] formatSpecificData)
        {
            EncodingFormat = encodingFormat;
            SamplesPerSecond = samplesPerSecond;
            BitsPerSample = bitsPerSample;
            ChannelCount = channelCount;
        }

        public EncodingFormat EncodingFormat { get; private set; }

        public int SamplesPerSecond { get; private set; }

        public int BitsPerSample { get; private set; }

        public int ChannelCount { get; private set; }
    }
}

namespace System.Speech.Synthesis
{
    using System.Speech.AudioFormat;

    public class VoiceInfo
    {
        internal VoiceInfo(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class InstalledVoice
    {
        internal InstalledVoice(string name)
        {
            VoiceInfo = new VoiceInfo(name);
            Enabled = true;
        }

        public VoiceInfo VoiceInfo { get; private set; }

        public bool Enabled { get; set; }
    }

    public class SpeechSynthesizer : IDisposable
    {
        private const string C_PROGRAM = "espeak-ng";

        private Stream m_output;
        private SpeechAudioFormatInfo m_format;

        public ReadOnlyCollection<InstalledVoice> GetInstalledVoices()
        {
            List<InstalledVoice> voices = new List<InstalledVoice>();
            if (findProgram() != null)
                voices.Add(new InstalledVoice(C_PROGRAM));
            return voices.AsReadOnly();
        }

        public void SelectVoice(string name)
        {
            if (name != C_PROGRAM || findProgram() == null)
                throw new ArgumentException("Voice '" + name + "' is not installed");
        }

        /// <summary>
        /// Only 16-bit PCM output is written.
        /// </summary>
        public void SetOutputToAudioStream(Stream audioDestination, SpeechAudioFormatInfo formatInfo)
        {
            if (formatInfo.EncodingFormat != EncodingFormat.Pcm || formatInfo.BitsPerSample != 16)
                throw new NotSupportedException("Only 16-bit PCM output is supported");
            m_output = audioDestination;
            m_format = formatInfo;
        }

        public void Speak(string textToSpeak)
        {
            string program = findProgram();
            if (program == null)
                throw new InvalidOperationException("No voice is installed");

            ProcessStartInfo start = new ProcessStartInfo(program, "--stdout --stdin");
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            start.StandardOutputEncoding = null;
            using (Process process = Process.Start(start))
            using (MemoryStream wav = new MemoryStream())
            {
                byte[] text = Encoding.UTF8.GetBytes(textToSpeak);
                process.StandardInput.BaseStream.Write(text, 0, text.Length);
                process.StandardInput.Close();
                process.StandardOutput.BaseStream.CopyTo(wav);
                process.WaitForExit();
                wav.Position = 0;

                using (WaveFileReader reader = new WaveFileReader(wav))
                {
                    ISampleProvider samples = reader.ToSampleProvider();
                    if (samples.WaveFormat.SampleRate != m_format.SamplesPerSecond)
                        samples = new WdlResamplingSampleProvider(samples, m_format.SamplesPerSecond);
                    if (samples.WaveFormat.Channels == 1 && m_format.ChannelCount == 2)
                        samples = samples.ToStereo();
                    IWaveProvider pcm = samples.ToWaveProvider16();
                    byte[] buffer = new byte[4096];
                    int read;
                    while ((read = pcm.Read(buffer, 0, buffer.Length)) > 0)
                        m_output.Write(buffer, 0, read);
                }
            }
        }

        public void Dispose()
        {
            m_output = null;
        }

        private static string findProgram()
        {
            foreach (string dir in (Environment.GetEnvironmentVariable("PATH") ?? string.Empty).Split(Path.PathSeparator))
            {
                string path = Path.Combine(dir, C_PROGRAM);
                if (File.Exists(path))
                    return path;
            }
            return null;
        }
    }
}
