/*
 * Keeps a static table that pairs Matroska CodecID strings with Codec values and looks entries up
 * in either direction. Several strings share one Codec, so the reverse lookup gives whichever
 * entry comes first in the list. Both lookups scan the list in order and return null when nothing
 * matches. IdMap is a public mutable static list, so any entry added to it affects both lookups.
 */
using GarriTor.Container;
using System.Collections.Generic;

namespace GarriTor.Container
{
    /// <summary>
    /// The class MatroskaCodecIdMap.
    /// </summary>
    public static class MatroskaCodecIdMap
    {
        /// <summary>
        /// The ID map.
        /// </summary>
        public static List<MatroskaCodecMap> IdMap = new List<MatroskaCodecMap>()
        {
            new MatroskaCodecMap()
            {
                // Order matters for Find(Codec): Mp3 resolves to "A_MPEG/L3" and Mpeg4V to
                // "V_MPEG4/ISO/SP", because those come first.
                CodecId = "V_VP8",
                Type = Codec.Vp8
            },
            new MatroskaCodecMap()
            {
                CodecId = "V_VP9",
                Type = Codec.Vp9
            },
            new MatroskaCodecMap()
            {
                CodecId = "A_VORBIS",
                Type = Codec.Vorbis
            },
            new MatroskaCodecMap()
            {
                CodecId = "V_MPEG4/ISO/AVC",
                Type = Codec.H264
            },
            new MatroskaCodecMap()
            {
                CodecId = "V_MPEGH/ISO/HEVC",
                Type = Codec.H265
            },
            new MatroskaCodecMap()
            {
                CodecId = "A_AAC",
                Type = Codec.Aac
            },
            new MatroskaCodecMap()
            {
                CodecId = "A_AC3",
                Type = Codec.Ac3
            },
            new MatroskaCodecMap()
            {
                CodecId = "A_DTS",
                Type = Codec.Dts
            },
            new MatroskaCodecMap()
            {
                CodecId = "V_MS/VFW/FOURCC",
                Type = Codec.MicrosoftFcc
            },
            new MatroskaCodecMap()
            {
                CodecId = "A_MPEG/L3",
                Type = Codec.Mp3
            },
            new MatroskaCodecMap()
            {
                CodecId = "A_MPEG/L2",
                Type = Codec.Mp3
            },
            new MatroskaCodecMap()
            {
                CodecId = "S_TEXT/UTF8",
                Type = Codec.Utf8Text
            },
            new MatroskaCodecMap()
            {
                CodecId = "V_MPEG4/ISO/SP",
                Type = Codec.Mpeg4V
            },
            new MatroskaCodecMap()
            {
                CodecId = "V_MPEG4/ISO/ASP",
                Type = Codec.Mpeg4V
            },
            new MatroskaCodecMap()
            {
                CodecId = "V_MPEG4/ISO/AP",
                Type = Codec.Mpeg4V
            },
            new MatroskaCodecMap()
            {
                CodecId = "V_AV1",
                Type = Codec.Av1
            },
        };

        /// <summary>
        /// Finds the specified ID.
        /// </summary>
        /// <param name="id">The ID.</param>
        /// <returns><see cref="MatroskaCodecMap"/></returns>
        public static MatroskaCodecMap Find(string id)
        {
            // The string == comparison is exact and case-sensitive, so "v_vp8" matches no entry.
            foreach (var c in IdMap)
            {
                if (c.CodecId == id)
                {
                    return c;
                }
            }

            return null;
        }

        /// <summary>
        /// Finds the specified codec.
        /// </summary>
        /// <param name="codec">The codec.</param>
        /// <returns><see cref="MatroskaCodecMap"/></returns>
        public static MatroskaCodecMap Find(Codec codec)
        {
            // Returns the first entry with this codec, so strings listed later for the same codec
            // can only be reached through Find(string).
            foreach (var c in IdMap)
            {
                if (c.Type == codec)
                {
                    return c;
                }
            }

            return null;
        }
    }

    /// <summary>
    /// The class MatroskaCodecMap.
    /// </summary>
    public class MatroskaCodecMap
    {
        /// <summary>
        /// The codec identifier.
        /// </summary>
        public string CodecId;

        /// <summary>
        /// The type.
        /// </summary>
        public Codec Type;
    }
}
