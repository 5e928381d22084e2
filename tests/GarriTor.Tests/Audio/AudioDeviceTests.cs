using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using GALVETIX.Audio;
using GarriTor.Wave;
using Xunit;

namespace GarriTor.Tests.Audio
{
    [Collection("Audio")]
    public class AudioDeviceTests
    {
        [Fact]
        public void Devices_ListOneFileDeviceEachAndFindByName()
        {
            AudioDeviceInfo.InitDevices();
            Assert.Equal(new[] { "WAV file output" }, AudioDeviceInfo.GetPlayers().Select(d => d.Name).ToArray());
            Assert.Equal(new[] { "WAV file input" }, AudioDeviceInfo.GetRecorders().Select(d => d.Name).ToArray());
            Assert.Same(AudioDeviceInfo.DefaultPlayer, AudioDeviceInfo.FindPlayer(""));
            Assert.Equal(AudioDeviceType.Output, AudioDeviceInfo.FindPlayer("WAV file output").DeviceType);
            Assert.Equal("WAV file input", AudioDeviceInfo.FindRecorder(null).Name);
            Assert.Null(AudioDeviceInfo.FindRecorder("Microphone"));
        }

        [Fact]
        public void Player_WritesMonoAndStereoAtItsVolumeToTheDevice()
        {
            string file = Path.Combine(Path.GetTempPath(), "audio-player-" + Guid.NewGuid() + ".wav");
            WaveOutput.FileName = file;
            byte[] tone = AudioSignals.Bytes(AudioSignals.Tone(8000, 20, 400));
            // The player follows the playback setting, which lists its devices, not the record one.
            AudioConfig.RecordDirectSound = true;
            try
            {
                using (AudioPlayer player = new AudioPlayer(string.Empty))
                {
                    player.Volume = -50;
                    player.Open();
                    Assert.True(AudioSignals.WaitFor(() => player.IsOpen));
                    for (int i = 0; i < 10; i++)
                        player.WriteMono(AudioCodecInfo.PCM8k, tone);
                    byte[] mulaw = AudioCodecInfo.GetCodec(0).GetEncoder().Encode(tone);
                    for (int i = 0; i < 5; i++)
                        player.WriteStereo(AudioCodecInfo.GetCodec(0), mulaw, null);
                    Assert.True(AudioSignals.WaitFor(() => new FileInfo(file).Length >= 44 + 15 * 20 * 44100 * 4 / 1000 - 4000));
                    Thread.Sleep(50);
                }

                using (AudioReader reader = new AudioReader(File.OpenRead(file)))
                {
                    Assert.Equal(2, reader.ChannelCount);
                    Assert.InRange(reader.Duration.TotalMilliseconds, 250, 310);
                    AudioCodecInfo codec;
                    byte[][] channels = reader.ReadPcmAllChannels(out codec);
                    Assert.Same(AudioCodecInfo.PCM44k, codec);
                    Assert.InRange(AudioSignals.Peak(channels[0]), 3800, 4200);
                    // The stereo frames had only a left side, so the right one is silent after the mono part.
                    int monoPart = 44100 * 2 * 200 / 1000;
                    Assert.True(AudioSignals.Peak(channels[1].Take(monoPart - 400).ToArray()) > 3800);
                    Assert.True(AudioSignals.Peak(channels[1].Skip(monoPart + 400).ToArray()) < 100);
                }
            }
            finally
            {
                AudioConfig.RecordDirectSound = false;
                File.Delete(file);
            }
        }

        [Fact]
        public void Recorder_RaisesDataAndDtmfFromTheDevice()
        {
            string file = Path.Combine(Path.GetTempPath(), "audio-recorder-" + Guid.NewGuid() + ".wav");
            using (FileStream fs = File.Create(file))
            {
                byte[] pcm = AudioSignals.Bytes(new short[1600].Concat(AudioSignals.Dtmf(8000, "190")).Concat(new short[6400]).ToArray());
                AudioSignals.Wav(1, 1, 8000, 16, pcm).CopyTo(fs);
            }
            WaveInput.FileName = file;
            List<AudioDataEventArgs> frames = new List<AudioDataEventArgs>();
            string digits = string.Empty;
            try
            {
                using (AudioRecorder recorder = new AudioRecorder(AudioCodecInfo.GetCodec(0), string.Empty, true))
                {
                    recorder.Data += (s, e) => { lock (frames) frames.Add(e); };
                    recorder.DTMF += (s, e) => { lock (frames) digits += e.Data; };
                    recorder.Open();
                    Assert.True(AudioSignals.WaitFor(() => { lock (frames) return digits.Length == 3; }, 8000));
                    recorder.Close();
                }
            }
            finally
            {
                WaveInput.FileName = null;
                File.Delete(file);
            }
            Assert.Equal("190", digits);
            lock (frames)
            {
                Assert.True(frames.Count > 50);
                Assert.All(frames, f => Assert.Equal(160, f.Data.Length));
                Assert.Equal(Enumerable.Range(1, frames.Count).Select(i => (ushort)i), frames.Select(f => f.SeqNumber));
                Assert.Equal(160u, frames[1].Timestamp - frames[0].Timestamp);
            }
        }

        /// <summary>
        /// The playback task asks the Start handlers as soon as the player is made, before a caller
        /// can attach one, so the start is seen through the protected hook.
        /// </summary>
        private class StartCountingPlayer : AudioDataPlayer
        {
            public volatile bool Started;
            public StartCountingPlayer(AudioDataInfo data) : base(data) { }
            protected override void OnStart(AudioStartEventArgs e) { Started = true; base.OnStart(e); }
        }

        [Fact]
        public void DataPlayer_SendsTimedFramesWithPauseAndDone()
        {
            byte[] clip = AudioSignals.Bytes(AudioSignals.Tone(8000, 200, 400));
            StartCountingPlayer player = new StartCountingPlayer(new AudioDataInfo(AudioCodecInfo.PCM8k, clip));
            List<AudioDataEventArgs> frames = new List<AudioDataEventArgs>();
            ManualResetEvent done = new ManualResetEvent(false);
            player.Data += (s, e) => { lock (frames) frames.Add(e); };
            player.Done += (s, e) => done.Set();
            player.SSRC = 7;
            player.Open();
            Assert.True(AudioSignals.WaitFor(() => { lock (frames) return frames.Count >= 2; }));
            player.Pause();
            Thread.Sleep(50);
            int paused;
            lock (frames) paused = frames.Count;
            Thread.Sleep(100);
            lock (frames) Assert.Equal(paused, frames.Count);
            Assert.True(player.IsPaused);
            player.Resume();
            Assert.True(done.WaitOne(5000));
            Assert.True(player.Started);
            Assert.Equal(10, frames.Count);
            Assert.Equal(clip, frames.SelectMany(f => f.Data).ToArray());
            Assert.All(frames, f => Assert.Equal(7u, f.SSRC));
        }

        [Fact]
        public void MixerProcessor_GivesEachChannelTheOthersAndDataTheWholeMix()
        {
            byte[] toneA = AudioSignals.Bytes(AudioSignals.Tone(8000, 20, 400));
            byte[] toneB = AudioSignals.Bytes(AudioSignals.Tone(8000, 20, 800));
            List<byte[]> toA = new List<byte[]>(), toB = new List<byte[]>(), mixed = new List<byte[]>();
            using (AudioMixerProcessor mixer = new AudioMixerProcessor())
            {
                mixer.OpenChannel(1, (s, e) => { lock (toA) toA.Add(e.Data); });
                mixer.OpenChannel(2, (s, e) => { lock (toA) toB.Add(e.Data); });
                mixer.Data += (s, e) => { lock (toA) mixed.Add(e.Data); };
                mixer.Start();
                byte[] mulawB = AudioCodecInfo.GetCodec(0).GetEncoder().Encode(toneB);
                for (int i = 0; i < 15; i++)
                {
                    mixer.WriteChannel(1, AudioCodecInfo.PCM8k, toneA);
                    mixer.WriteChannel(2, AudioCodecInfo.GetCodec(0), mulawB);
                    Thread.Sleep(20);
                }
                mixer.Stop();
            }
            lock (toA)
            {
                Assert.True(mixed.Count >= 5);
                Assert.All(mixed, d => Assert.Equal(320, d.Length));
                Assert.Contains(toB, d => d.SequenceEqual(toneA));
                Assert.Contains(toA, d => AudioSignals.Peak(d) > 7000 && !d.SequenceEqual(toneA));
                Assert.Contains(mixed, d => AudioSignals.Peak(d) > 9000);
            }
        }

        [Fact]
        public void MixerProcessor_MixesEachStepOnceForChannelsWrittenFromTheirOwnThreads()
        {
            byte[] tone = AudioSignals.Bytes(AudioSignals.Tone(8000, 20, 400));
            List<AudioDataEventArgs> mixed = new List<AudioDataEventArgs>();
            using (AudioMixerProcessor mixer = new AudioMixerProcessor())
            {
                mixer.OpenChannel(1, null);
                mixer.OpenChannel(2, null);
                // A handler that takes a moment, as one that sends the frame on does.
                mixer.Data += (s, e) => { lock (mixed) mixed.Add(e); Thread.Sleep(5); };
                mixer.Start();
                Thread[] writers = new uint[] { 1, 2 }.Select(ssrc => new Thread(() =>
                {
                    for (int i = 0; i < 20; i++)
                    {
                        mixer.WriteChannel(ssrc, AudioCodecInfo.PCM8k, tone);
                        Thread.Sleep(20);
                    }
                })).ToArray();
                foreach (Thread writer in writers) writer.Start();
                foreach (Thread writer in writers) writer.Join();
                mixer.Stop();
            }
            lock (mixed)
            {
                Assert.True(mixed.Count >= 10);
                Assert.Equal(mixed.Count, mixed.Select(e => e.Timestamp).Distinct().Count());
                Assert.Equal(Enumerable.Range(1, mixed.Count).Select(i => (ushort)i), mixed.Select(e => e.SeqNumber));
            }
        }

        [Fact]
        public void MixerPlayer_MixesChannelsOnItsOwnClock()
        {
            byte[] tone = AudioSignals.Bytes(AudioSignals.Tone(8000, 20, 400));
            List<AudioDataEventArgs> mixed = new List<AudioDataEventArgs>();
            List<byte[]> toSecond = new List<byte[]>();
            using (AudioMixerPlayer mixer = new AudioMixerPlayer())
            {
                mixer.SSRC = 7;
                mixer.OpenChannel(1, null);
                mixer.OpenChannel(2, (s, e) => { lock (mixed) toSecond.Add(e.Data); });
                mixer.Data += (s, e) => { lock (mixed) mixed.Add(e); };
                mixer.Start();
                for (int i = 0; i < 5; i++)
                    mixer.WriteChannel(1, AudioCodecInfo.PCM8k, tone);
                mixer.WriteChannel(3, AudioCodecInfo.PCM8k, tone);
                Assert.True(AudioSignals.WaitFor(() => { lock (mixed) return mixed.Count >= 8; }));
                mixer.Stop();
                Assert.Equal(new uint[] { 1, 2 }, mixer.GetChannels().OrderBy(c => c).ToArray());
            }
            lock (mixed)
            {
                Assert.All(mixed, e => Assert.Equal(7u, e.SSRC));
                Assert.Equal(5, toSecond.Count(d => d.SequenceEqual(tone)));
                Assert.Equal(5, mixed.Count(e => e.Data.SequenceEqual(tone)));
            }
        }
    }
}
