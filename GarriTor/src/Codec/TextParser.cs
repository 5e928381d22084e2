/*
 * Pulls fields out of delimited key=value text. ParseField returns the text from an index up to
 * the next delimiter and advances the index. ParseFieldStart finds a key, checks for '=', then
 * hands the rest to ParseField. Edge cases return fixed strings from DecodeText instead of
 * throwing, and the name properties are decoded again on every access.
 */
namespace Codec
{
    using System;
    using System.Security;

    internal sealed class TextParser
    {
        public static string CombinedText => TextBuilder.ConcatenateText<string, string>(ContentTypeName, VisualEntryName, 762, 0x288);
        public static char CarriageReturn => '\r';
        public static string ContentTypeName => GarriTor.Rtsp.ContentType.DecodeName(1, null, typeof(TextKeys), 373961666);
        public static string VisualEntryName => GarriTor.MP4Toolkit.VisualSampleEntry.DecodeName(null, 6, 724298639);

        /// <summary>
        /// Null text gives null; empty text, or an index at or past the end, gives a decoded
        /// fallback. For "a;b" with index 0 and ";", this returns "a" and sets index to 2. Index
        /// moves past only one character, so the rest of a longer delimiter starts the next field.
        /// </summary>
        public static string ParseField(string text, ref int index, string delimiter)
        {
            if (text == null)
            {
                return null;
            }
            if (AudioSampleEntryBox.GetTextLength<string>(text, 589, 601) == 0)
            {
                return GarriTor.Rtp.Jitter.InterArrivalJitter.DecodeText(typeof(DescriptorTypes.Entry), 1172516008, 1L, 4);
            }
            if (index >= AudioSampleEntryBox.GetTextLength<string>(text, 586, 606))
            {
                return GarriTor.Rtp.Jitter.InterArrivalJitter.DecodeText(typeof(GarriTor.Rtsp.CacheControl), 1172516010, 2L, 6);
            }
            int end = GarriTor.Rtsp.CacheControl.IndexOfText<string, string>(text, delimiter, index, 772, 817);
            // With no further delimiter the remainder is the last field, and index moves to the
            // end so the next call takes the past-the-end branch.
            if (end == -1)
            {
                object rest = TextExtractor.ExtractSubstring<string>(text, index, AudioSampleEntryBox.GetTextLength<string>(text, 658, 646) - index, 'ÿ', 225);
                index = AudioSampleEntryBox.GetTextLength<string>(text, 608, 628);
                return rest as string;
            }
            string field = text.Substring(index, end - index);
            index = end + 1;
            return field;
        }

        /// <summary>
        /// Finds the delimiter at or after index, moves index past its full length, requires '='
        /// there and returns the value after it via ParseField. A missing delimiter, a delimiter at
        /// the last character, or no '=' each gives a decoded fallback.
        /// </summary>
        public static string ParseFieldStart(string text, ref int index, string delimiter)
        {
            if (text == null)
            {
                return GarriTor.Rtp.Jitter.InterArrivalJitter.DecodeText(typeof(GarriTor.MP4Toolkit.ChunkOffsetBox), 1172516014, 15L, 2);
            }
            if (AudioSampleEntryBox.GetTextLength<string>(text, 624, 612) == 0)
            {
                return GarriTor.Rtp.Jitter.InterArrivalJitter.DecodeText(typeof(SegmentTable), 1172516014, 5L, 2);
            }
            int start = GarriTor.Rtsp.CacheControl.IndexOfText<string, string>(text, delimiter, index, 563, 518);
            if (start == -1)
            {
                return GarriTor.Rtp.Jitter.InterArrivalJitter.DecodeText(typeof(ChannelState), 1172516004, 13L, 8);
            }
            if (start + 1 == AudioSampleEntryBox.GetTextLength<string>(text, 600, 588))
            {
                return GarriTor.Rtp.Jitter.InterArrivalJitter.DecodeText(typeof(Guard), 1172516015, 12L, 3);
            }
            index = start + AudioSampleEntryBox.GetTextLength<string>(delimiter, 354, 374);
            if (GarriTor.MP4Toolkit.UnsupportedBox.CharAt<string>(text, index, '\u0002', 126) != '=')
            {
                return GarriTor.Rtp.Jitter.InterArrivalJitter.DecodeText(typeof(SegmentTable), 1172516014, 5L, 2);
            }
            index++;
            return ParseField(text, ref index, StringCodec.DecodeString(1424434185, 7, 2L));
        }

        /// <summary>
        /// Searches from position 0; the advanced index is dropped.
        /// </summary>
        public static string ParseFromStart(string text, string delimiter)
        {
            int index = 0;
            return ParseFieldStart(text, ref index, delimiter);
        }

        /// <summary>
        /// Looks up both names in text, merges the two positions with SpanMath.ClampMin and cuts
        /// there; -1 leaves the text whole.
        /// </summary>
        public static string TrimAtDelimiter(string text)
        {
            int end = SpanMath.ClampMin(
                GarriTor.MP4Toolkit.ObjectDescriptor.FindText<string, string>(text, ContentTypeName, 838, 873),
                GarriTor.MP4Toolkit.ObjectDescriptor.FindText<string, string>(text, VisualEntryName, 468, 507),
                606,
                608);
            if (end == -1)
            {
                return text;
            }
            return text.Substring(0, end);
        }

        public static bool IsLineFeed(char value)
        {
            return (value == '\n');
        }

        /// <summary>
        /// Returns null unless key XOR check equals 6; otherwise gives the four bytes of value in
        /// the platform's byte order.
        /// </summary>
        [SecuritySafeCritical]
        internal static byte[] ConvertToBytes(float value, short check, int key)
        {
            if (((key ^ check) - 6) != 0)
            {
                return null;
            }
            return BitConverter.GetBytes(value);
        }
    }
}
