using System;
using System.Collections.Generic;
using System.Linq;
using GALVETIX.Audio;
using Xunit;

namespace GarriTor.Tests.Audio
{
    [Collection("Audio")]
    public class AudioCodecTests
    {
        [Fact]
        public void Catalogue_GivesRtpIdsFrameSizesAndSdpNames()
        {
            AudioCodecInfo pcmu = AudioCodecInfo.GetCodec(0);
            Assert.Equal("PCMU", pcmu.Name);
            Assert.Equal("PCMU/8000", pcmu.FullSipName);
            Assert.Equal(160, pcmu.GetFrameSize(20));
            Assert.Equal(160u, pcmu.GetTimestamp(20));
            Assert.Equal(60, AudioCodecInfo.GetCodec(18).GetFrameSize(60));
            Assert.Equal(0, AudioCodecInfo.GetCodec(AudioCodecInfo.C_ACELP_CODEC).GetFrameSize(20));
            Assert.Equal(640, AudioCodecInfo.PCM16k.GetFrameSize(20));
            Assert.Equal("OPUS/48000/2", AudioCodecInfo.OpusWb.FullSipName);
            Assert.Equal(960u, AudioCodecInfo.Opus.GetTimestamp(20));
            Assert.Equal(TimeSpan.FromMilliseconds(30), pcmu.GetFrameTime(250));
            Assert.Null(AudioCodecInfo.GetCodec(99));
            Assert.Same(AudioCodecInfo.PCM8k, AudioCodecInfo.Default);
            Assert.Same(AudioCodecInfo.PCM44k, AudioCodecInfo.GetBestPcmCodec(48000));
            Assert.Equal(new byte[] { 0, 8, 115, 116, 18, 111, 112, 110, 114 }, AudioCodecInfo.SipCodecs.Select(c => c.Id).ToArray());
        }

        [Fact]
        public void Coders_PassPcmAndRoundTripG711AndOpus()
        {
            byte[] pcm = AudioSignals.Bytes(AudioSignals.Tone(8000, 20, 400));

            AudioEncoder empty = AudioCodecInfo.PCM8k.GetEncoder();
            Assert.Same(pcm, empty.Encode(pcm));
            empty.Release();

            foreach (byte id in new byte[] { AudioCodecInfo.C_PCMU_CODEC, AudioCodecInfo.C_PCMA_CODEC })
            {
                AudioCodecInfo codec = AudioCodecInfo.GetCodec(id);
                AudioEncoder encoder = codec.GetEncoder();
                AudioDecoder decoder = codec.GetDecoder();
                byte[] g711 = encoder.Encode(pcm);
                Assert.Equal(160, g711.Length);
                short[] back = AudioSignals.ToShorts(decoder.Decode(g711));
                short[] original = AudioSignals.ToShorts(pcm);
                for (int i = 0; i < original.Length; i++)
                    Assert.InRange(back[i] - original[i], -300, 300);
                encoder.Release();
                decoder.Release();
            }

            AudioEncoder opusEncoder = AudioCodecInfo.Opus.GetEncoder();
            AudioDecoder opusDecoder = AudioCodecInfo.Opus.GetDecoder();
            byte[] packet = opusEncoder.Encode(pcm);
            Assert.NotEmpty(packet);
            Assert.Equal(TimeSpan.FromMilliseconds(20), AudioCodecInfo.Opus.GetFrameTime(packet));
            Assert.Equal(320, opusDecoder.Decode(packet).Length);
            opusEncoder.Release();
            opusDecoder.Release();
        }

        [Fact]
        public void Coders_OfUnavailableNativeCodecsFailOnCreation()
        {
            Exception ex = Assert.Throws<Exception>(() => AudioCodecInfo.GetCodec(AudioCodecInfo.C_G729_CODEC).GetEncoder());
            Assert.Equal("Cannot initialize encoder for G729", ex.Message);
            ex = Assert.Throws<Exception>(() => AudioCodecInfo.GetCodec(AudioCodecInfo.C_AMR_CODEC).GetDecoder());
            Assert.Equal("Cannot initialize decoder for AMR", ex.Message);
            Assert.Throws<NotSupportedException>(() => AudioCodecInfo.Ambe.GetEncoder());
            Assert.Throws<NotSupportedException>(() => AudioCodecInfo.GetCodec(AudioCodecInfo.C_ACELP_CODEC).GetDecoder());
        }

        [Fact]
        public void Pool_ReusesReleasedCoderAndIgnoresSecondRelease()
        {
            AudioCodecInfo codec = AudioCodecInfo.GetCodec(AudioCodecInfo.C_PCMA_CODEC);
            AudioEncoder first = codec.GetEncoder();
            first.Release();
            first.Release();
            AudioEncoder again = codec.GetEncoder();
            AudioEncoder other = codec.GetEncoder();
            Assert.Same(first, again);
            Assert.NotSame(first, other);
            again.Release();
            other.Release();
        }

        [Fact]
        public void Reader_DecodesMuLawAndResamplesToWantedCodec()
        {
            AudioEncoder encoder = AudioCodecInfo.GetCodec(0).GetEncoder();
            byte[] mulaw = encoder.Encode(AudioSignals.Bytes(AudioSignals.Dtmf(8000, "190").Take(4160).ToArray()));
            encoder.Release();

            using (AudioReader reader = new AudioReader(AudioSignals.Wav(7, 1, 8000, 8, mulaw)))
            {
                Assert.Equal(TimeSpan.FromMilliseconds(520), reader.Duration);
                Assert.Equal(1, reader.ChannelCount);
                AudioCodecInfo codec;
                byte[] pcm = reader.ReadPcm(out codec);
                Assert.Same(AudioCodecInfo.PCM8k, codec);
                Assert.Equal(8320, pcm.Length);
                DTMFDecoder dtmf = new DTMFDecoder(DTMFDecoder.DecoderModes.PCM);
                dtmf.Init(8000);
                Assert.Equal("190", dtmf.Decode(pcm));
                byte[] wide = reader.Read(AudioCodecInfo.PCM16k);
                Assert.InRange(wide.Length, 16000, 16640);
                Assert.Equal(0, wide.Length % AudioCodecInfo.PCM16k.GetPcmFrameSize());
            }
        }

        [Fact]
        public void Reader_SplitsStereoChannelsAndRefusesOtherFormats()
        {
            short[] interleaved = new short[320];
            for (int i = 0; i < 160; i++)
            {
                interleaved[i * 2] = 1000;
                interleaved[i * 2 + 1] = -2000;
            }
            using (AudioReader reader = new AudioReader(AudioSignals.Wav(1, 2, 8000, 16, AudioSignals.Bytes(interleaved))))
            {
                Assert.Equal(2, reader.ChannelCount);
                byte[][] channels = reader.ReadAllChannels(AudioCodecInfo.PCM8k);
                Assert.All(AudioSignals.ToShorts(channels[0]).Take(160), s => Assert.Equal(1000, s));
                Assert.All(AudioSignals.ToShorts(reader.ReadChannel(AudioCodecInfo.PCM8k, 1)).Take(160), s => Assert.Equal(-2000, s));
                Assert.Throws<IndexOutOfRangeException>(() => reader.ReadChannel(AudioCodecInfo.PCM8k, 2));
            }
            Assert.Equal("Unsupported file format", Assert.Throws<Exception>(() => new AudioReader(AudioSignals.Wav(3, 1, 8000, 32, new byte[64]))).Message);
            Assert.Equal("Invalid file format", Assert.Throws<Exception>(() => new AudioReader(new System.IO.MemoryStream(new byte[64]))).Message);
        }

        [Fact]
        public void Volume_ChangesAndMergesPcmLevels()
        {
            byte[] data = AudioSignals.Bytes(AudioSignals.Tone(8000, 20, 400));
            AudioHelper.ChangeVolume(data, -50);
            Assert.InRange(AudioSignals.Peak(data), 3990, 4000);
            AudioHelper.ChangeVolume(data, 10);
            Assert.InRange(AudioSignals.Peak(data), 7800, 8000);
            Assert.Equal(80, AudioHelper.MergeVolume(50, 50));
            Assert.Equal(30, AudioHelper.MergeVolume(50, -20));
            Assert.Equal(-40, AudioHelper.MergeVolume(0, -40));
        }

        [Fact]
        public void MixAudio_AddsChannelsIntoOneFrame()
        {
            byte[] tone = AudioSignals.Bytes(AudioSignals.Tone(8000, 20, 400));
            Assert.Equal(tone, AudioMixer.MixAudio(320, new byte[320], tone));
            byte[] both = AudioMixer.MixAudio(320, tone, tone);
            Assert.InRange(AudioSignals.Peak(both), 15000, 16000);
            Assert.Equal(new byte[320], AudioMixer.MixAudio(320));
        }

        [Fact]
        public void Dtmf_FindsDigitsInDmrAndPcmModes()
        {
            byte[] pcm = AudioSignals.Bytes(AudioSignals.Dtmf(8000, "190*#D"));
            foreach (DTMFDecoder.DecoderModes mode in new[] { DTMFDecoder.DecoderModes.DMR, DTMFDecoder.DecoderModes.PCM })
            {
                using (DTMFDecoder decoder = new DTMFDecoder(mode))
                {
                    Assert.True(decoder.Init(8000));
                    Assert.Equal("190*#D", decoder.Decode(pcm));
                    Assert.Equal(string.Empty, decoder.Decode(AudioSignals.Bytes(AudioSignals.Tone(8000, 200, 440))));
                }
            }
            Assert.False(new DTMFDecoder().Init(11025));
            using (DTMFDecoder external = new DTMFDecoder(DTMFDecoder.DecoderModes.EXT))
            {
                // EXT hands the audio to the native detector, which is not on this machine.
                Assert.True(external.Init(8000));
                Assert.ThrowsAny<Exception>(() => external.Decode(pcm));
            }

            using (DTMFDecoder decoder = new DTMFDecoder(DTMFDecoder.DecoderModes.PCM))
            {
                decoder.Init(8000);
                string found = string.Empty;
                for (int i = 0; i + 320 <= pcm.Length; i += 320)
                    found += decoder.DecodeAndCache(pcm.Skip(i).Take(320).ToArray());
                found += decoder.DecodeAndReset();
                Assert.Equal("190*#D", found);

                // A key held for 800 ms is one digit, also when the next key follows soon after.
                byte[] held = AudioSignals.Bytes(AudioSignals.Tone(8000, 800, 770, 1336).Concat(AudioSignals.Dtmf(8000, "6")).Concat(new short[8000]).ToArray());
                found = string.Empty;
                for (int i = 0; i + 320 <= held.Length; i += 320)
                    found += decoder.DecodeAndCache(held.Skip(i).Take(320).ToArray());
                Assert.Equal("56", found);
            }
        }

        [Fact]
        public void Logger_PassesEventsAndFormatsExceptions()
        {
            List<AudioLogEventArgs> events = new List<AudioLogEventArgs>();
            EventHandler<AudioLogEventArgs> handler = (s, e) => { lock (events) events.Add(e); };
            EventHandler<AudioLogEventArgs> failing = (s, e) => { throw new InvalidOperationException(); };
            AudioLogger.AudioEvent += handler;
            try
            {
                AudioLogger.WriteLog(new Exception("outer", new Exception("inner")), "while testing");
                AudioLogger.AudioEvent += failing;
                AudioLogger.WriteLog(AudioLogSeverity.Warning, "still logged");
            }
            finally
            {
                AudioLogger.AudioEvent -= handler;
                AudioLogger.AudioEvent -= failing;
            }
            AudioLogEventArgs error = events.First(e => e.Message.StartsWith("while testing"));
            Assert.Equal(AudioLogSeverity.Error, error.Severity);
            Assert.Contains("outer", error.Message);
            Assert.Contains("------------ Inner Exception ------------", error.Message);
            Assert.Contains("inner", error.Message);
            Assert.Contains(events, e => e.Message == "still logged" && e.Severity == AudioLogSeverity.Warning);
        }

        [Fact]
        public void Synthesizer_SpeaksTextToPcm8kBetweenPauses()
        {
            Assert.Contains("espeak-ng", AudioSynthesizer.GetAllVoices());
            AudioDataInfo speech = AudioSynthesizer.GenerateSpeech("one two three", 100, 50, "espeak-ng");
            Assert.Same(AudioCodecInfo.PCM8k, speech.Codec);
            Assert.Equal(0, (speech.Length - 1600 - 800) % 320);
            Assert.All(speech.Data.Take(1600), b => Assert.Equal(0, b));
            Assert.True(AudioSignals.Peak(speech.Data.Skip(1600).ToArray()) > 1000);
            Assert.InRange(speech.Length, 8000, 80000);
        }
    }
}
