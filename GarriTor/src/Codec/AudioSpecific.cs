/*
 * Maps codec name strings to GarriTor.Codec values, so that a name read elsewhere can be turned
 * into a codec by the linear lookup in Find. The names are produced once, when the static list is
 * initialized, by calls into helper methods of other types.
 */
using System.Collections.Generic;
using GarriTor.Container;

namespace Codec
{
    internal static class CodecRegistry
    {
        /// <summary>
        /// Order matters here, because Find returns the first entry whose name matches. Two entries
        /// map to MP3, so more than one name can yield the same codec.
        /// </summary>
        public static List<CodecEntry> Entries = new List<CodecEntry>
        {
            new CodecEntry{ Name = GarriTor.Sdp.SDPSession.Ⴐ(typeof(ႤႤႼ), 7, 257942752, null), Codec = GarriTor.Codec.VP8},
            new CodecEntry{ Name = BitBuffer.DecodeString(1087977693, typeof(GarriTor.Rtp.ParticipantHelper), null, 0), Codec = GarriTor.Codec.Vorbis},
            new CodecEntry{ Name = StringTable.DecodeString(3, '\x7f', 683161825), Codec = GarriTor.Codec.H264},
            new CodecEntry{ Name = GarriTor.MP4Toolkit.MovieFragmentRandomAccessBox.Ⴐ(3, null, 2088316791), Codec = GarriTor.Codec.AAC},
            new CodecEntry{ Name = GarriTor.MP4Toolkit.SampleToChunkEntry.Ⴃ(1899989845, 8, typeof(Constants)), Codec = GarriTor.Codec.AC3},
            new CodecEntry{ Name = GarriTor.MP4Toolkit.BitRateBox.Ⴓ(12, 561253489, 5), Codec = GarriTor.Codec.DTS},
            new CodecEntry{ Name = GarriTor.Network.TransportCompletionParameters.Ⴓ(null, 5, 1182849972, null), Codec = GarriTor.Codec.MicrosoftFCC},
            new CodecEntry{ Name = GarriTor.Container.FLVVideoTag.Ⴗ(1886734983, null, 4), Codec = GarriTor.Codec.MP3},
            new CodecEntry{ Name = GarriTor.MP4Toolkit.MovieFragmentRandomAccessBox.Ⴐ(6, null, 2088316794), Codec = GarriTor.Codec.MP3},
            new CodecEntry{ Name = GarriTor.MP4Toolkit.SampleToChunkEntry.Ⴃ(1899989843, 6, typeof(GarriTor.Rtsp.ParserHelper)), Codec = GarriTor.Codec.Utf8Text}
        };

        /// <summary>
        /// Compares with string ==, which is ordinal and case-sensitive. Returns null when nothing
        /// matches, so callers must check the result before using it.
        /// </summary>
        public static CodecEntry Find(string val)
        {
            CodecEntry ret = null;
            foreach (CodecEntry sp in Entries)
                if (sp.Name == val)
                {
                    ret = sp;
                    break;
                }
            return ret;
        }
    }

    internal sealed class CodecEntry
    {
        public string Name;
        public GarriTor.Codec Codec;
    }
}
