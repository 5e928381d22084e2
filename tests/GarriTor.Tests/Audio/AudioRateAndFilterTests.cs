using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GALVETIX.Audio;
using GALVETIX.Audio.Filters;
using GarriTor.Wave;
using Xunit;

namespace GarriTor.Tests.Audio
{
    [Collection("Audio")]
    public class AudioRateAndFilterTests
    {
        [Fact]
        public void DataPlayer_OfA48kFileSeeksBeforeOpenAndPlaysAtItsLengthPitchAndTimestamps()
        {
            byte[] tone = AudioSignals.Bytes(AudioSignals.Tone(48000, 500, 1000));
            AudioDataPlayer player = new AudioDataPlayer(AudioSignals.Wav(1, 1, 48000, 16, tone));
            player.Position = 2000;
            Assert.Equal(1764, player.Position);
            Assert.Same(AudioCodecInfo.PCM44k, player.Codec);
            Assert.InRange(player.LengthTime.TotalMilliseconds, 490, 510);
            AudioCodecInfo codec;
            byte[] pcm = new AudioReader(AudioSignals.Wav(1, 1, 48000, 16, tone)).ReadPcm(out codec);
            int firstPass = (pcm.Length - 1764) / 1764;

            List<AudioDataEventArgs> frames = new List<AudioDataEventArgs>();
            player.Data += (s, e) => { lock (frames) frames.Add(e); };
            player.OpenRepeat();
            Assert.True(AudioSignals.WaitFor(() => { lock (frames) return frames.Count > firstPass; }));
            player.Close();

            // The first pass starts at the position set before Open, the repeat at the start.
            lock (frames)
            {
                Assert.Equal(pcm.Skip(1764).Take(1764), frames[0].Data);
                Assert.Equal(pcm.Take(1764), frames[firstPass].Data);
            }
            Assert.All(frames.Skip(1).Select((f, i) => f.Timestamp - frames[i].Timestamp), step => Assert.Equal(882u, step));
            short[] samples = AudioSignals.ToShorts(frames.SelectMany(f => f.Data).ToArray());
            int rises = Enumerable.Range(1, samples.Length - 1).Count(i => samples[i - 1] < 0 && samples[i] >= 0);
            Assert.InRange(rises * 44100.0 / samples.Length, 980, 1020);
        }

        [Fact]
        public void Recorder_At44kGivesFramesOf20msSteppedByTheirSamples()
        {
            string file = Path.Combine(Path.GetTempPath(), "audio-44k-" + Guid.NewGuid() + ".wav");
            using (FileStream fs = File.Create(file))
                AudioSignals.Wav(1, 1, 44100, 16, AudioSignals.Bytes(AudioSignals.Tone(44100, 1000, 1000))).CopyTo(fs);
            WaveInput.FileName = file;
            List<AudioDataEventArgs> frames = new List<AudioDataEventArgs>();
            try
            {
                using (AudioRecorder recorder = new AudioRecorder(AudioCodecInfo.PCM44k, string.Empty))
                {
                    recorder.Data += (s, e) => { lock (frames) frames.Add(e); };
                    recorder.Open();
                    Assert.True(AudioSignals.WaitFor(() => { lock (frames) return frames.Count >= 10; }, 8000));
                    recorder.Close();
                }
            }
            finally
            {
                WaveInput.FileName = null;
                File.Delete(file);
            }
            lock (frames)
            {
                Assert.All(frames, f => Assert.Equal(882, f.Data.Length / 2));
                Assert.All(frames.Skip(1).Select((f, i) => f.Timestamp - frames[i].Timestamp), step => Assert.Equal(882u, step));
            }
        }

        private class CountingFilter : IAudioFilter
        {
            public int Frames, Rate;
            public void Reset() { }
            public void Filter(int sampleRate, byte[] data) { Rate = sampleRate; Frames++; }
        }

        [Fact]
        public void Recorder_DampsNoiseRaisesQuietSpeechAndRunsTheCallersFilter()
        {
            string file = Path.Combine(Path.GetTempPath(), "audio-filters-" + Guid.NewGuid() + ".wav");
            using (FileStream fs = File.Create(file))
            {
                short[] quiet = AudioSignals.Tone(8000, 400, 300).Select(s => (short)(s / 40)).ToArray();
                short[] speech = AudioSignals.Tone(8000, 600, 400).Select(s => (short)(s / 8)).ToArray();
                AudioSignals.Wav(1, 1, 8000, 16, AudioSignals.Bytes(quiet.Concat(speech).ToArray())).CopyTo(fs);
            }
            WaveInput.FileName = file;
            CountingFilter filter = new CountingFilter();
            List<byte[]> frames = new List<byte[]>();
            try
            {
                using (AudioRecorder recorder = new AudioRecorder(AudioCodecInfo.PCM8k, string.Empty, true))
                {
                    recorder.Filter = filter;
                    recorder.NoiceReduction = 100;
                    recorder.GainControl = 100;
                    recorder.Data += (s, e) => { lock (frames) frames.Add(e.Data); };
                    recorder.Open();
                    Assert.True(AudioSignals.WaitFor(() => { lock (frames) return frames.Count >= 50; }, 8000));
                    recorder.Close();
                }
            }
            finally
            {
                WaveInput.FileName = null;
                File.Delete(file);
            }
            Assert.Equal(8000, filter.Rate);
            Assert.True(filter.Frames >= 50);
            lock (frames)
            {
                Assert.All(frames.Skip(2).Take(17), f => Assert.True(AudioSignals.Peak(f) < 60));
                Assert.True(AudioSignals.Peak(frames[49]) > 5000);
            }
        }
    }
}
