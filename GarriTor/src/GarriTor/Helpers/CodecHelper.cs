/*
 * Keeps a fixed catalog of media codecs, each tagged as video, audio or speech and given a
 * framework-support flag; speech entries also carry bitrates, sample frequencies and a packet
 * duration. The static constructor fills one private list once, then derives three typed views
 * that filter it by the tag each subclass constructor sets. The extension methods report whether a
 * codec appears in a given view, and Find looks one up in the full list. ToString overrides render
 * an entry as indented lines.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GarriTor.Helpers
{
    /// <summary>
    /// Base for all catalog entries. CodecCapabilityType is not set here, so each subclass
    /// constructor has to assign it for the typed views in CodecHelper to pick the entry up.
    /// </summary>
    public abstract class CodecCapability
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected CodecCapability(Codec codec, bool frameworkSupport)
        {
            Codec = codec;
            FrameworkSupport = frameworkSupport;
        }
        public Codec Codec { get; internal set; }
        public bool FrameworkSupport { get; internal set; }
        public CodecCapabilityType CodecCapabilityType { get; internal set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Produces two lines, the second indented, e.g. "Codec: G711A\n  FrameworkSupport:
            // True"; subclasses append further indented lines.
            return $"Codec: {Codec}\n  FrameworkSupport: {FrameworkSupport}";
        }
    }

    public class SpeechCodecCapability : CodecCapability
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SpeechCodecCapability(Codec codec, bool frameworkSupport)
            : base(codec, frameworkSupport)
        {
            // Empty lists let ToString enumerate a fresh instance without hitting null. The
            // catalog's object initializers later replace them with filled lists.
            Bitrates = new List<int>();
            SampleFrequencies = new List<int>();
            CodecCapabilityType = CodecCapabilityType.Speech;
        }

        /// <summary>
        /// Public mutable fields, unlike the properties. Whoever holds an entry can add to or
        /// replace these lists, and the change shows in the shared catalog.
        /// </summary>
        public List<int> Bitrates;
        public List<int> SampleFrequencies;
        /// <summary>
        /// Packet length in milliseconds, as ToString labels it.
        /// </summary>
        public int PacketDuration { get; internal set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            var packetDurationString = $"PacketDuration: {PacketDuration} ms";
            var bitratesString = "Bitrates: ";
            // Each value is followed by a comma, so G722 prints "Bitrates: 64000,56000,48000,"
            // with a trailing comma, and an empty list prints only the label.
            foreach (var b in Bitrates)
                bitratesString += b + ",";
            var sampleFrequenciesString = "SampleFrequencies: ";
            foreach (var s in SampleFrequencies)
                sampleFrequenciesString += s + ",";
            return base.ToString() + "\n  " + packetDurationString + "\n  " + bitratesString + "\n  " + sampleFrequenciesString;
        }
    }

    public class VideoCodecCapability : CodecCapability
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public VideoCodecCapability(Codec codec, bool frameworkSupport)
            : base(codec, frameworkSupport)
        {
            CodecCapabilityType = CodecCapabilityType.Video;
        }
    }

    public class AudioCodecCapability : CodecCapability
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AudioCodecCapability(Codec codec, bool frameworkSupport)
            : base(codec, frameworkSupport)
        {
            CodecCapabilityType = CodecCapabilityType.Audio;
        }
    }

    public static class CodecHelper
    {
        static CodecHelper()
        {
            // Entries are added in a fixed order: video, then audio, then speech. The typed views
            // and Find keep that order, so Find would return the earlier entry if a codec were
            // added twice.
            AllCodecCapabilities = new List<CodecCapability>();
            AllCodecCapabilities.Add(new VideoCodecCapability(Codec.H261, false));
            AllCodecCapabilities.Add(new VideoCodecCapability(Codec.H263, true));
            AllCodecCapabilities.Add(new VideoCodecCapability(Codec.Mpeg4V, true));
            AllCodecCapabilities.Add(new VideoCodecCapability(Codec.H264, true));
            AllCodecCapabilities.Add(new VideoCodecCapability(Codec.H265, true));
            AllCodecCapabilities.Add(new VideoCodecCapability(Codec.Mpeg1V, false));
            AllCodecCapabilities.Add(new VideoCodecCapability(Codec.Mpeg2V, false));
            AllCodecCapabilities.Add(new VideoCodecCapability(Codec.Vc1, true));
            AllCodecCapabilities.Add(new VideoCodecCapability(Codec.Vp8, true));
            AllCodecCapabilities.Add(new VideoCodecCapability(Codec.Vp9, true));
            AllCodecCapabilities.Add(new VideoCodecCapability(Codec.Vp6, false));
            AllCodecCapabilities.Add(new VideoCodecCapability(Codec.ScreenVideo, false));
            AllCodecCapabilities.Add(new VideoCodecCapability(Codec.ScreenVideo2, false));

            AllCodecCapabilities.Add(new AudioCodecCapability(Codec.Wma, true));
            AllCodecCapabilities.Add(new AudioCodecCapability(Codec.WmaPro, true));
            AllCodecCapabilities.Add(new AudioCodecCapability(Codec.Pcm, true));
            AllCodecCapabilities.Add(new AudioCodecCapability(Codec.Ac3, true));
            AllCodecCapabilities.Add(new AudioCodecCapability(Codec.Aac, true));
            AllCodecCapabilities.Add(new AudioCodecCapability(Codec.Mp3, true));
            AllCodecCapabilities.Add(new AudioCodecCapability(Codec.PcmLeTwo, true));
            AllCodecCapabilities.Add(new AudioCodecCapability(Codec.Vorbis, true));
            AllCodecCapabilities.Add(new AudioCodecCapability(Codec.Dts, true));
            AllCodecCapabilities.Add(new AudioCodecCapability(Codec.Opus, true));
            // Each speech entry is built with an object initializer that overwrites the
            // constructor's empty lists. Reusing c is harmless because each Add stores the
            // reference before c is reassigned.
            var c = new SpeechCodecCapability(Codec.G711A, true) { Bitrates = new List<int>() { 64000 }, SampleFrequencies = new List<int>() { 8000 }, PacketDuration = 10 };
            AllCodecCapabilities.Add(c);
            c = new SpeechCodecCapability(Codec.G711U, true) { Bitrates = new List<int>() { 64000 }, SampleFrequencies = new List<int>() { 8000 }, PacketDuration = 10 };
            AllCodecCapabilities.Add(c);
            c = new SpeechCodecCapability(Codec.G722, true) { Bitrates = new List<int>() { 64000, 56000, 48000 }, SampleFrequencies = new List<int>() { 16000 }, PacketDuration = 20 };
            AllCodecCapabilities.Add(c);
            c = new SpeechCodecCapability(Codec.G7231, true) { Bitrates = new List<int>() { 5300, 6300 }, SampleFrequencies = new List<int>() { 8000 }, PacketDuration = 30 };
            AllCodecCapabilities.Add(c);
            c = new SpeechCodecCapability(Codec.G726, true) { Bitrates = new List<int>() { 16000, 24000, 32000, 40000 }, SampleFrequencies = new List<int>() { 8000 }, PacketDuration = 10 };
            AllCodecCapabilities.Add(c);
            c = new SpeechCodecCapability(Codec.G728, true) { Bitrates = new List<int>() { 9600, 12800, 16000 }, SampleFrequencies = new List<int>() { 16000 }, PacketDuration = 20 };
            AllCodecCapabilities.Add(c);
            c = new SpeechCodecCapability(Codec.G729A, true) { Bitrates = new List<int>() { 8000 }, SampleFrequencies = new List<int>() { 8000 }, PacketDuration = 10 };
            AllCodecCapabilities.Add(c);
            c = new SpeechCodecCapability(Codec.G729I, true) { Bitrates = new List<int>() { 6400, 8000, 11800 }, SampleFrequencies = new List<int>() { 8000, 16000 }, PacketDuration = 10 };
            AllCodecCapabilities.Add(c);
            c = new SpeechCodecCapability(Codec.G7291, true) { Bitrates = new List<int>() { 8000, 12000, 14000, 16000, 18000, 20000, 22000, 24000, 26000, 28000, 30000, 32000 }, SampleFrequencies = new List<int>() { 8000, 16000 }, PacketDuration = 20 };
            AllCodecCapabilities.Add(c);
            c = new SpeechCodecCapability(Codec.Amrnb, true) { Bitrates = new List<int>() { 4750, 5150, 5900, 6700, 7400, 7950, 10200, 12200 }, SampleFrequencies = new List<int>() { 8000 }, PacketDuration = 20 };
            AllCodecCapabilities.Add(c);
            c = new SpeechCodecCapability(Codec.Amrwb, true) { Bitrates = new List<int>() { 6600, 8850, 12650, 14250, 15850, 18250, 19850, 23050, 23850 }, SampleFrequencies = new List<int>() { 16000 }, PacketDuration = 20 };
            AllCodecCapabilities.Add(c);
            c = new SpeechCodecCapability(Codec.Amrwbe, true) { Bitrates = new List<int>() { 10400, 12000, 13600, 15200, 16800, 19200, 20800, 24000 }, SampleFrequencies = new List<int>() { 16000, 24000, 32000, 48000 }, PacketDuration = 20 };
            AllCodecCapabilities.Add(c);
            c = new SpeechCodecCapability(Codec.SpeexNb, true) { Bitrates = new List<int>() { 250, 2150, 3950, 5950, 8000, 11000, 15000, 18200, 24600 }, SampleFrequencies = new List<int>() { 8000 }, PacketDuration = 20 };
            AllCodecCapabilities.Add(c);
            // The 16000 Hz (wideband) Speex entry.
            c = new SpeechCodecCapability(Codec.SpeexWb, true) { Bitrates = new List<int>() { 3950, 5750, 7750, 9800, 12800, 16800, 20600, 23800, 27800, 34400, 42400 }, SampleFrequencies = new List<int>() { 16000 }, PacketDuration = 20 };
            AllCodecCapabilities.Add(c);
            c = new SpeechCodecCapability(Codec.GsmFullrate, true) { Bitrates = new List<int>() { 13000 }, SampleFrequencies = new List<int>() { 8000 }, PacketDuration = 20 };
            AllCodecCapabilities.Add(c);

            // Where and Select are deferred, so these views re-filter AllCodecCapabilities on
            // every enumeration rather than taking a snapshot. The as cast yields an entry only
            // while its tag matches the subclass; a mismatched tag would yield null.
            VideoCodecCapabilities = AllCodecCapabilities.Where(cap => cap.CodecCapabilityType == CodecCapabilityType.Video).Select(cap => cap as VideoCodecCapability);
            AudioCodecCapabilities = AllCodecCapabilities.Where(cap => cap.CodecCapabilityType == CodecCapabilityType.Audio).Select(cap => cap as AudioCodecCapability);
            SpeechCodecCapabilities = AllCodecCapabilities.Where(cap => cap.CodecCapabilityType == CodecCapabilityType.Speech).Select(cap => cap as SpeechCodecCapability);
        }

        public static readonly IEnumerable<VideoCodecCapability> VideoCodecCapabilities;
        public static readonly IEnumerable<AudioCodecCapability> AudioCodecCapabilities;
        public static readonly IEnumerable<SpeechCodecCapability> SpeechCodecCapabilities;
        /// <summary>
        /// Backing list for all three views; it is private, so only this class adds to it, but the
        /// entries themselves are shared objects handed out by Find and the views.
        /// </summary>
        private static readonly List<CodecCapability> AllCodecCapabilities;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsSpeechCodec(this Codec codec)
        {
            // Copies the view into a new list and scans it on every call, so the cost grows with
            // the catalog size. A codec with no speech entry returns false.
            return SpeechCodecCapabilities.ToList().Find(t => t.Codec == codec) != null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsAudioCodec(this Codec codec)
        {
            // Same scan over the audio view; video and speech codecs return false here.
            return AudioCodecCapabilities.ToList().Find(t => t.Codec == codec) != null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsVideoCodec(this Codec codec)
        {
            // Same scan over the video view; audio and speech codecs return false here.
            return VideoCodecCapabilities.ToList().Find(t => t.Codec == codec) != null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CodecCapability Find(Codec codec)
        {
            // Searches the full list regardless of type and returns the first match, or null when
            // the codec has no entry. The result is the base type, so bitrates and frequencies
            // need a cast to SpeechCodecCapability.
            return AllCodecCapabilities.Find(t => t.Codec == codec);
        }
    }
}
