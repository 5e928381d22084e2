/*
 * Maps text labels to GarriTor.Codec values through a fixed table that the static constructor
 * fills once, before any member of the class is first used. FindEntry walks that table in
 * insertion order and returns the first entry whose label matches the requested text under
 * MatchesText, or null when nothing matches.
 */
using System.Collections.Generic;

namespace Support
{
    internal static class CodecRegistry
    {
        /// <summary>
        /// Public and writable, so assigning a different list here changes what later FindEntry
        /// calls search.
        /// </summary>
        public static List<CodecEntry> Entries;

        public static CodecEntry FindEntry(string label)
        {
            foreach (CodecEntry entry in Entries)
            {
                // The comparison goes through MatchesText rather than string equality, so its
                // matching rules decide which label counts as a hit.
                if (GarriTor.Rtp.RTP2190_ModeBase.MatchesText<string, string>(entry.Label, label, 205, '\u0091'))
                {
                    return entry;
                }
            }
            // Reached when no label matches, and also when Entries is empty.
            return null;
        }

        static CodecRegistry()
        {
            // The table is built in a local list and is assigned to Entries only once it is
            // complete.
            List<CodecEntry> list = new List<CodecEntry>();

            CodecEntry entry = new CodecEntry();
            entry.Label = GarriTor.MP4Toolkit.SampleEntry.DecodeString(1077070416, 0, 3, null);
            entry.Codec = GarriTor.Codec.VP8;
            list.Add(entry);

            entry = new CodecEntry();
            entry.Label = DashUriSource.DecodeString(null, 3, 1624527487, 8);
            entry.Codec = GarriTor.Codec.Vorbis;
            list.Add(entry);

            entry = new CodecEntry();
            entry.Label = DecodeContext.DecodeString(null, 1018956581, null, 6);
            entry.Codec = GarriTor.Codec.H264;
            list.Add(entry);

            entry = new CodecEntry();
            entry.Label = Formats.DecodeString(1, 29, 1989078430);
            entry.Codec = GarriTor.Codec.AAC;
            list.Add(entry);

            entry = new CodecEntry();
            entry.Label = GarriTor.Rtsp.SessionInformation.DecodeString(763940561, 8, 28, 'Õ');
            entry.Codec = GarriTor.Codec.AC3;
            list.Add(entry);

            entry = new CodecEntry();
            entry.Label = GarriTor.Sdp.AttributeKeyValue.DecodeString(15L, 8, 2006937497, 11L);
            entry.Codec = GarriTor.Codec.DTS;
            list.Add(entry);

            entry = new CodecEntry();
            entry.Label = GarriTor.Dash.DashReader.DecodeString(1192959423, 7, 21);
            entry.Codec = GarriTor.Codec.MicrosoftFCC;
            list.Add(entry);

            entry = new CodecEntry();
            entry.Label = ObjectFactory.DecodeString(1, null, 523395956, null);
            entry.Codec = GarriTor.Codec.MP3;
            list.Add(entry);

            // A second label also maps to MP3, so more than one label can select the same codec.
            entry = new CodecEntry();
            entry.Label = Formats.DecodeString(8, 23, 1989078415);
            entry.Codec = GarriTor.Codec.MP3;
            list.Add(entry);

            entry = new CodecEntry();
            entry.Label = GarriTor.Rtsp.SessionInformation.DecodeString(763940553, 8, 30, '\u009F');
            entry.Codec = GarriTor.Codec.Utf8Text;
            list.Add(entry);

            Entries = list;
        }
    }
}
